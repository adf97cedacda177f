/*
 * Shows error details to the user in message boxes. HandleVBErr builds a report from the module,
 * routine, error number and description, with optional extra lines, and shows it only when asked
 * to. HandleVBErrPZCServer shows a fixed connection-failure report and then ends the process
 * through TerminateApplication, so its callers never resume.
 */
using System;
using System.Windows.Forms;

namespace ProjectZipCode
{
	class clsErrHandler
	{
		private int miVBErr;
		private String msVBErrMessage;

		/// <summary>
		/// Builds the text piece by piece, and each empty part is left out. For example, module
		/// "Main", routine "Load", ierr 91 and description "Bad" give "Module: Main,  Sub/Function:
		/// Load", two newlines, then "VB Error91 - Bad". The method assigns none of its ref
		/// parameters, and it returns 0 on every path because iMsgBoxStyle stays 0.
		/// </summary>
		public int HandleVBErr(int ierr, string sDescription, ref bool bDisplayMessage, ref bool bMsgMode, ref string sMsgExtension, ref int iModalParameters, ref string sModule, ref string sRoutine, ref string sLdsApiRoutine)
		{
			int RtnCode = 0;

			string strMsg = null;

			int iMsgBoxStyle = 0;
			if (!String.IsNullOrEmpty(sModule))
			{
				strMsg = "Module: " + sModule;
			}
			if (!String.IsNullOrEmpty(sRoutine))
			{
				strMsg = strMsg + ",  Sub/Function: " + sRoutine + Environment.NewLine + Environment.NewLine;
			}
			strMsg = strMsg + "VB Error" + ierr.ToString() + " - " + sDescription + Environment.NewLine + Environment.NewLine;
			if (!String.IsNullOrEmpty(sLdsApiRoutine))
			{
				strMsg = strMsg + "Possible involvement with CoolGen Call To: " + sLdsApiRoutine;
			}
			strMsg = strMsg + Environment.NewLine + Environment.NewLine + sMsgExtension;
			if (bDisplayMessage)
			{
				if (bMsgMode)
				{
					MessageBox.Show(strMsg);
					RtnCode = iMsgBoxStyle;
				}
				else
				{
					MessageBox.Show(strMsg);
				}
			}
			return RtnCode;
		}

		/// <summary>
		/// Shows the error code, description, module and routine under a fixed list of causes, then
		/// exits the process.
		/// </summary>
		public int HandleVBErrPZCServer(int ierr, string sDescription, ref string sModule, ref string sRoutine)
		{
			int RtnCode = 0;

			MessageBox.Show("Error communicating with PZC Online.  Possible reasons for this are:"
				+ Environment.NewLine
				+ Environment.NewLine
				+ "1. You are running the PZC software on Windows XP and the XP XML Update/Patch has not been installed.  "
				+ Environment.NewLine
				+ "2. This computer is not connected to the internet.  Please verify your connections and try again."
				+ Environment.NewLine
				+ Environment.NewLine
				+ "Error Code: " + Convert.ToString(ierr)
				+ Environment.NewLine
				+ "Error Description: " + sDescription
				+ Environment.NewLine
				+ "Module: " + sModule
				+ Environment.NewLine
				+ "Sub/Function: " + sRoutine
				+ Environment.NewLine);

			TerminateApplication();
			return RtnCode;
		}

		/// <summary>
		/// Environment.Exit ends the whole process with exit code 0 at once, whatever forms are
		/// still open.
		/// </summary>
		public void TerminateApplication()
		{
			Environment.Exit(0);
		}
	}
}
