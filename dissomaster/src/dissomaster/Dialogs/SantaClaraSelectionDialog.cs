/*
 * Builds a fixed dialog with one radio button per entry of Descriptions, each tagged with the
 * SantaClaraTimeshareOption at the same position and, after the first, labelled with that option's
 * share from Timeshare.GetSantaClaraTimeshare as a whole percentage. The buttons are also exposed
 * through the public RadSc fields so the caller can check and read them; OK only closes the
 * dialog.
 */
using System.Drawing;
using System.Windows.Forms;
using west.support.timeshare;

namespace dissomaster
{
    /// <summary>
    /// Chooses one of Santa Clara County's visitation options (A to W, or none); each option
    /// stands for a share of time with the second parent. The case controller handles the clicks.
    /// </summary>
    public class SantaClaraSelectionDialog : Form
    {
        /// <summary>
        /// Filled from the built buttons in Descriptions order, RadScNone first and RadScW last: 25
        /// fields for 25 buttons.
        /// </summary>
        public RadioButton RadScNone, RadScA, RadScB, RadScC, RadScD, RadScE, RadScF, RadScG, RadScG2, RadScH, RadScI, RadScJ,
            RadScK, RadScL, RadScM, RadScN, RadScO, RadScP, RadScQ, RadScR, RadScS, RadScT, RadScU, RadScV, RadScW;

        /// <summary>
        /// Entry i describes options[i]; entry 0 is the no-option case and is shown without a
        /// percentage.
        /// </summary>
        private static readonly string[] Descriptions =
        {
            "No visitation option",
            "A. One weekend per month",
            "B. One 3-day weekend per month",
            "C. One 2 1/2-day weekend per month",
            "D. Two weekends per month",
            "E. One weekend per month and one evening per week",
            "F. Alternate weekends",
            "G. Alternate weekends, half of holidays, two summer weeks",
            "G2. As G, the other parent also having two summer weeks",
            "H. Two 3-day weekends per month",
            "I. Two 2 1/2-day weekends per month",
            "J. Alternate weekends and one evening per week",
            "K. Alternate weekends and one overnight per week",
            "L. Alternate 3-day weekends",
            "M. Alternate 2 1/2-day weekends",
            "N. Alternate weekends, half of holidays, four summer weeks",
            "O. Alternate weekends, half of holidays, half of summer",
            "P. Alternate 3-day weekends and one evening per week",
            "Q. Alternate 2 1/2-day weekends and one evening per week",
            "R. Alternate 3-day weekends and one overnight per week",
            "S. Alternate weekends, half of holidays, one evening per week, four summer weeks",
            "T. Alternate weekends, one school evening per week, half of school vacations",
            "U. Three days per week",
            "V. First, third and fifth weekends",
            "W. Equal time",
        };

        public SantaClaraSelectionDialog()
        {
            Text = "Santa Clara visitation options";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            var list = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            var radios = new RadioButton[Descriptions.Length];
            // Enum.GetValues returns the values sorted by their underlying value; the loop relies
            // on that order matching Descriptions and on the enum having at least as many values
            // as Descriptions has entries.
            var options = (SantaClaraTimeshareOption[])System.Enum.GetValues(typeof(SantaClaraTimeshareOption));
            for (int i = 0; i < radios.Length; i++)
            {
                // The share is a fraction; multiplied by 100 and formatted with {1:0} it is
                // rounded to a whole percent, e.g. 0.2 shows as 20%.
                decimal pct = Timeshare.GetSantaClaraTimeshare(options[i]) * 100M;
                radios[i] = new RadioButton
                {
                    Text = i == 0 ? Descriptions[i] : string.Format("{0} ({1:0}%)", Descriptions[i], pct),
                    Tag = options[i],
                    AutoSize = true
                };
                list.Controls.Add(radios[i]);
            }
            // Assigned by position, so inserting a description shifts every later field onto the
            // wrong button.
            RadScNone = radios[0]; RadScA = radios[1]; RadScB = radios[2]; RadScC = radios[3]; RadScD = radios[4]; RadScE = radios[5];
            RadScF = radios[6]; RadScG = radios[7]; RadScG2 = radios[8]; RadScH = radios[9]; RadScI = radios[10]; RadScJ = radios[11];
            RadScK = radios[12]; RadScL = radios[13]; RadScM = radios[14]; RadScN = radios[15]; RadScO = radios[16]; RadScP = radios[17];
            RadScQ = radios[18]; RadScR = radios[19]; RadScS = radios[20]; RadScT = radios[21]; RadScU = radios[22]; RadScV = radios[23];
            RadScW = radios[24];

            // The only button closes with DialogResult.OK; there is no Cancel and no CancelButton
            // is set.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            list.Controls.Add(ok);
            AcceptButton = ok;
            Controls.Add(list);
            // The size follows the stacked buttons, and FixedDialog keeps the user from resizing
            // it.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }
    }
}
