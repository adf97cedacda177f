/*
 * Adds bulk select-all and clear to a list box while hiding the SelectedIndexChanged events those
 * bulk changes raise: isUpdating is set around each bulk change, and the override drops events
 * while it is set.
 */
using System;
using System.Windows.Forms;

namespace ProjectZipCode
{
    public class ExListBox : ListBox
    {
        private bool isUpdating;

        public void SelectAll()
        {
            isUpdating = true;
            Enabled = false;
            BeginUpdate();
            // Saved so that the scroll position is restored after every item is selected.
            var _topIndex = IndexFromPoint(0, 0);
            for (int i = 0; i < Items.Count; i++)
                SetSelected(i, true);
            TopIndex = _topIndex;
            EndUpdate();
            Enabled = true;
            isUpdating = false;
        }
        public void SelectedClear()
        {
            isUpdating = true;
            ClearSelected();
            isUpdating = false;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!isUpdating)
                base.OnSelectedIndexChanged(e);
        }
    }
}
