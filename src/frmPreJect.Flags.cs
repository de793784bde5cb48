/*
 * Shared static state for frmPreJect: integer and long flags, filter strings and a header string
 * that other forms can read and set. It also holds two small item classes whose ToString returns
 * Text, so a list control shows only Text while the tags stay with the item.
 */
using System.Windows.Forms;

namespace PRIRAVEL;

public partial class frmPreJect : Form
{
    public static int ChangeInformationID1 = 0;

    public static int ChangeInformationID2 = 0;

    public static int ChangeInformationID3 = 0;

    public static int ChangeInformationID4 = 0;

    public static long SearchInformation = 0L;

    public static long SearchInformationStep = 0L;

    public static int UpdateNewContacts = 0;

    public static int UpdateClassList = 0;

    public static int UpdateLinkList = 0;

    public static string ResponsibleFilter = "";

    /// <summary>
    /// Holds the contact name chosen in frmResponsibleFilter, or "CLR" when that box was left
    /// empty.
    /// </summary>
    public static string NewResponsibleFilter = "";

    public static string FormHeader = "";

    private class NewCheckboxListItem
    {
        public string Text;

        public string Tag;

        public override string ToString()
        {
            return Text;
        }
    }

    public class NewListBoxItem
    {
        public string Text;

        public string Tag1;

        public string Tag2;

        public override string ToString()
        {
            return Text;
        }
    }
}
