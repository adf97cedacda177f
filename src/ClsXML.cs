/*
 * Talks to the project's web service over HTTPS, sending each request as a GET query or, when a
 * password is sent, as a form POST, then reading the XML reply. The base address comes from
 * Program.PoMapping.PZCURL. Login and AddUser turn a successful reply into the session string that
 * the other calls take as an argument. They also copy the credentials into Program.PoMapping
 * before saving its settings. Lookup replies fill the three XmlDocument fields, and the other
 * calls return the reply text as a string, boolean or DataSet. Each request method first sets the
 * process-wide certificate callback and TLS 1.2.
 */
using System.Data;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Net.Security;
using System.Xml;
using System;


namespace ProjectZipCode
{
    class ClsXML
    {
        /// <summary>
        /// Each Load replaces the document's previous content, so these hold only the latest reply
        /// of GetOrgs, GetUserInfo and GetCUIDList respectively.
        /// </summary>
        public XmlDocument OrgsDOM = new XmlDocument();
        public XmlDocument UsersDOM = new XmlDocument();
        public XmlDocument OrgsCUIDDOM = new XmlDocument();
        public ClsXML() //constructor
        {
            Connected = false;
            LoginSucceeded = false;
        }
        public string UploadOrgID { get; set; }
        /// <summary>
        /// Set only by GetOrgs, from the child count of the reply's root.
        /// </summary>
        public int NumOrgs { get; set; }
        public bool LoginSucceeded { get; set; }
        public string UserID { get; set; }
        public string Session { get; set; }
        public string OrgID { get; set; }
        public bool Connected;

        public string WebServer
        {
            get { return Program.PoMapping.PZCURL.Replace("http://", "https://") + "pzcserv4/"; }
        }
        public string WebServiceURL
        {
            get
            {
                return WebServer + "pzcserv.asmx";
            }
        }
        
        public void GetUserInfo(string session)
        {
            
            // ServicePointManager settings are static and apply to every later request in the
            // process; each method sets them again before its own request.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create(WebServiceURL + "/Getuserinfo?session=" + session).GetResponse().GetResponseStream();
            UsersDOM.Load(outStream);
        }
        public void GetOrgs(string session)
        {
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create(WebServiceURL + "/GetOrgs?session=" + session).GetResponse().GetResponseStream();
            OrgsDOM.Load(outStream);
            // Counts every child node of the root, so a root holding three child elements gives
            // NumOrgs = 3, and a reply with an empty root gives 0.
            NumOrgs = OrgsDOM.DocumentElement.ChildNodes.Count;
        }
        public void GetCUIDList(string session, string name)
        {
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create(WebServiceURL + "/Getcuidlist?session=" + session + "&name=" + WebUtility.UrlEncode(name)).GetResponse().GetResponseStream();
            OrgsCUIDDOM.Load(outStream);
        }
        
        public bool SendPassword(string email)
        {
            XmlDocument XmlDoc = new XmlDocument();
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create(WebServiceURL + "/sendPassword?email=" + WebUtility.UrlEncode(email)).GetResponse().GetResponseStream();
            XmlDoc.Load(outStream);
            // A reply of "false" in any letter case returns false at once; any other text goes to
            // Convert.ToBoolean, which accepts "True" or "False" in any case and throws a
            // FormatException for anything else.
            if (XmlDoc.InnerText.ToLower() == "false")
                return false;
            //for a non-null response
            return Convert.ToBoolean(XmlDoc.InnerText);
        }
        public bool AcceptValidCertificates(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts the server certificate only when the platform reported no policy errors,
            // such as a name mismatch or an untrusted chain; any error makes the request fail.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Sends the fields (name=value pairs, values URL-encoded) in the body of a form post, so
        /// that a password stays out of the URL, and returns the answer.
        /// </summary>
        private Stream Post(string method, string fields)
        {
            // Post sets no ServicePointManager options itself; Login and AddUser set them before
            // calling it.
            WebRequest request = WebRequest.Create(WebServiceURL + "/" + method);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            // Disposing the writer closes the request stream and completes the body before
            // GetResponse sends the request and waits for the reply.
            using (var writer = new StreamWriter(request.GetRequestStream()))
                writer.Write(fields);
            return request.GetResponse().GetResponseStream();
        }
        
        public bool Test(string text)
        {
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create(WebServiceURL + "/Test?text=" + text).GetResponse().GetResponseStream();
            XmlDocument doc = new XmlDocument();
            doc.Load(outStream);
            bool v;
            // bool.TryParse accepts "true" or "false" in any case, with surrounding spaces; any
            // other reply, including an empty one, yields false.
            if(bool.TryParse(doc.InnerText, out v))
                return v;
            else
                return false;
        }
        public string UploadStatus(string session, int uploadID)
        {
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create( string.Format( "{0}/UploadStatus?session={1}&UploadID={2}", 
                                                                 WebServiceURL, 
                                                                 session, 
                                                                 uploadID ) ).GetResponse().GetResponseStream();
            XmlDocument doc = new XmlDocument();
            doc.Load(outStream);

            return doc.InnerText;
        }
        public bool Login(string email, string password)
        {
            bool bReturn;
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = Post("Login", "email=" + WebUtility.UrlEncode(email) + "&password=" + WebUtility.UrlEncode(password));
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(outStream);
            string sTemp = XmlDoc.InnerText;
            // An empty reply or "false" in any case counts as a failed login and clears Session;
            // any other text is taken whole as the session token.
            if (sTemp.ToLower() =="false" || string.IsNullOrEmpty(sTemp))
            {
                Session = "";
                bReturn = LoginSucceeded = false;
            }
            else
            {
                Session = sTemp;
                // The credentials go into the shared Program.PoMapping, which SetAppSettings then
                // saves with Registered set to true; a save failure only shows a message, and the
                // login still reports success.
                Program.PoMapping.Email = email;
                Program.PoMapping.Password = password;
                Program.PoMapping.Registered = true;
                Program.PoMapping.SetAppSettings();
                bReturn = LoginSucceeded = true;
            }
            return bReturn;
        }
        
        public bool UpdateUser(string session, string email, string firstName, string middleName, string lastName, string title, string workPhone, string organization)
        {
            XmlDocument XmlDoc = new XmlDocument();
            // Field values are URL-encoded, while the session goes in as passed, so callers give
            // the token exactly as Login returned it.
            string urlRequest = "?session=" + session + "&Email=" + WebUtility.UrlEncode(email)
                                                + "&FirstName=" + WebUtility.UrlEncode(firstName)
                                                + "&MiddleName=" + WebUtility.UrlEncode(middleName)
                                                + "&LastName=" + WebUtility.UrlEncode(lastName)
                                                + "&Title=" + WebUtility.UrlEncode(title)
                                                + "&WorkPhone=" + WebUtility.UrlEncode(workPhone)
                                                + "&Organization=" + WebUtility.UrlEncode(organization);

            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create(WebServiceURL + "/Updateuser" + urlRequest).GetResponse().GetResponseStream();
            XmlDoc.Load(outStream);
            // Any reply other than "false" in some letter case, including an empty one, counts as
            // success.
            return XmlDoc.InnerText.ToLower() != "false";
        }

        public string AddUser(string email, string password, string firstName, string middleName, string lastName, string title, string workPhone, string organization)
        {
            string sReturn;
            XmlDocument XmlDoc = new XmlDocument();
            string urlRequest = "Email=" + WebUtility.UrlEncode(email)
                                + "&Password=" + WebUtility.UrlEncode(password)
                                + "&FirstName=" + WebUtility.UrlEncode(firstName)
                                + "&MiddleName=" + WebUtility.UrlEncode(middleName)
                                + "&LastName=" + WebUtility.UrlEncode(lastName)
                                + "&Title=" + WebUtility.UrlEncode(title)
                                + "&WorkPhone=" + WebUtility.UrlEncode(workPhone)
                                + "&Organization=" + WebUtility.UrlEncode(organization);

            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = Post("AddUser", urlRequest);
            XmlDoc.Load(outStream);
            // The switch matches "ERROR" and "SAME" exactly, case-sensitive and before trimming;
            // both leave Session empty and are returned to the caller as the result.
            switch (XmlDoc.InnerText) {
                case "ERROR":
                    Session = "";
                    sReturn = XmlDoc.InnerText.Trim();
                    break;
                case "SAME":
                    Session = "";
                    sReturn = XmlDoc.InnerText.Trim();
                    break;
                // Any other reply is the new session: the trimmed text becomes both Session and
                // the return value, and the credentials are saved as in Login.
                default :
                    Session = XmlDoc.InnerText.Trim();
                    LoginSucceeded = true;
                    sReturn = XmlDoc.InnerText.Trim();
                    Program.PoMapping.Email = email;
                    Program.PoMapping.Password = password;
                    Program.PoMapping.Registered = true;
                    Program.PoMapping.SetAppSettings();
                    break;
            } //switch
            return sReturn;
        }
        
        public bool UpdateOrg(string session, string orgID, string name, string addr1, string addr2, string city, string state, string zipcode, string country, string workPhone, string fax, string url, string league, string cuid)
        {
            XmlDocument XmlDoc = new XmlDocument();
            // A league of "-1" or an empty one is sent as "0", so a caller passing "-1" produces
            // "&league=0" in the query.
            if (league == "-1" || string.IsNullOrEmpty(league)) league = "0";
            string urlRequest = "?session=" + session + "&OrgID=" + orgID
                                + "&Name=" + WebUtility.UrlEncode(name)
                                + "&Addr1=" + WebUtility.UrlEncode(addr1)
                                + "&Addr2=" + WebUtility.UrlEncode(addr2)
                                + "&City=" + WebUtility.UrlEncode(city)
                                + "&State=" + WebUtility.UrlEncode(state)
                                + "&Zipcode=" + WebUtility.UrlEncode(zipcode)
                                + "&Country=" + WebUtility.UrlEncode(country)
                                + "&WorkPhone=" + WebUtility.UrlEncode(workPhone)
                                + "&FAX=" + WebUtility.UrlEncode(fax)
                                + "&URL=" + WebUtility.UrlEncode(url)
                                + "&league=" + league
                                + "&cuid=" + WebUtility.UrlEncode(cuid)
                                ;

            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create(WebServiceURL + "/UpdateOrg" + urlRequest).GetResponse().GetResponseStream();
            XmlDoc.Load(outStream);

            // As in UpdateUser, only a "false" reply, in any case, means failure.
            return XmlDoc.InnerText.ToLower() != "false";


        }
        public string AddOrg(string session, string name, string addr1, string addr2, string city, string state, string zipcode, string country, string workPhone, string fax, string url, string league, string cuid)
        {
            XmlDocument XmlDoc = new XmlDocument();
            // The same league rule as UpdateOrg applies; no OrgID is sent, and the reply carries
            // the new one.
            if (league == "-1" | string.IsNullOrEmpty(league)) league = "0";
            string urlRequest = "?session=" + session
                                + "&Name=" + WebUtility.UrlEncode(name)
                                + "&Addr1=" + WebUtility.UrlEncode(addr1)
                                + "&Addr2=" + WebUtility.UrlEncode(addr2)
                                + "&City=" + WebUtility.UrlEncode(city)
                                + "&State=" + WebUtility.UrlEncode(state)
                                + "&Zipcode=" + WebUtility.UrlEncode(zipcode)
                                + "&Country=" + WebUtility.UrlEncode(country)
                                + "&WorkPhone=" + WebUtility.UrlEncode(workPhone)
                                + "&FAX=" + WebUtility.UrlEncode(fax)
                                + "&URL=" + WebUtility.UrlEncode(url)
                                + "&league=" + league
                                + "&cuid=" + WebUtility.UrlEncode(cuid)
                                ;


            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create(WebServiceURL + "/AddOrg" + urlRequest).GetResponse().GetResponseStream();
            XmlDoc.Load(outStream);
            // A reply of "-1" means failure and returns null; any other text is stored in OrgID
            // and returned, so callers test for null rather than "-1".
            if (XmlDoc.InnerText != "-1")
            {
                OrgID = XmlDoc.InnerText;
                return XmlDoc.InnerText;

            }
            return null;
        }

        public string AddUploadTrans(string session, string orgID, string email)
        {
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create(WebServiceURL + "/AddUploadTrans?" + "session=" + session + "&OrgID=" + orgID
                                                      + "&version=" + Application.ProductVersion + "&email=" + WebUtility.UrlEncode(email)).GetResponse().GetResponseStream(); 
            XmlDocument doc = new XmlDocument();
            doc.Load(outStream);
            var text = doc.InnerText;
            // The application's product version goes along with the request; a "-1" reply becomes
            // null, and any other text is returned as it is.
            if (text != "-1")
            {
                return text;
            }
            return null;
        }

        public bool UploadData(string session, string uploadID, DataTable table)
        {
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // The session and upload ID go in the query string, while the table data goes in the
            // POST body.
            WebRequest request = WebRequest.Create(WebServiceURL + "/UploadData?session=" + session + "&UploadID=" + uploadID);
            request.Method = "POST";
            request.ContentType = "text/xml";
            Stream inStream = request.GetRequestStream();
            // WriteXml writes the table's rows as XML straight into the request body, and closing
            // the stream finishes the body before GetResponse is called.
            table.WriteXml(inStream);
            inStream.Close();
            using Stream outStream = request.GetResponse().GetResponseStream();
            XmlDocument doc = new XmlDocument();
            doc.Load(outStream);
            // The answer is the number of rows received, or -1 on failure.
            return doc.InnerText != "-1";
        }

        public DataSet GetResults(string session, string uploadID)
        {
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(AcceptValidCertificates);
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            using Stream outStream = WebRequest.Create(WebServiceURL + "/GetResults?session=" + session + "&UploadID=" + uploadID).GetResponse().GetResponseStream();
            DataSet ds = new DataSet();
            // With no read mode given, ReadXml uses an inline schema if the reply has one and
            // otherwise infers tables and columns from the elements, making every inferred column
            // text.
            ds.ReadXml(outStream);
            return ds;
        }
    }
}
