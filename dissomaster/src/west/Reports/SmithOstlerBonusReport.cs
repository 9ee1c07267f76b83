/*
 * Renders a Smith/Ostler bonus attachment as a PDF form. Generate first runs the base generation.
 * It then opens a document section under a titled template, adds the first page with its header
 * table, and stacks checkbox sections down the page. Every checkbox state and fill-in value comes
 * from the SmithOstlerReportSettings object that init caches from the case data during
 * construction. GetUnicodeCharacter turns a bool, or a match between an option label and the
 * chosen text, into a check mark or an empty box glyph. CheckIfSelected reads that glyph back to
 * decide whether a fill-in shows its value or a blank underline.
 */
using System;
using System.Windows.Forms;
using west.util;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using west.support;
using west.reports;

namespace west.Reports
{
    /// <summary>
    /// Relies on the DissomasterReportBase layout fields (spacing, column widths and colors, font
    /// sizes) as init sets them, and on its addFirstPage and addSection helpers to place tables.
    /// </summary>
    class SmithOstlerBonusReport : DissomasterReportBase
    {
        /// <summary>
        /// Cached in init; Generate reads every checkbox state and fill-in value for the form from
        /// this object.
        /// </summary>
        SmithOstlerReportSettings reportSettings;

        public SmithOstlerBonusReport(CaseReportComposite data, string dmver, string caseFilepath)
            : base(data, dmver, caseFilepath)
        {
            // Runs after the base constructor, so the layout values assigned in init replace any
            // that the base constructor set.
            this.init();
        }
        private void init()
        {
            // Gap added between the bottom of one section and the top of the next in Generate.
            mDefaultVSpacing = 7;
            // These widths add up to 540 (351.36 + 94.32 + 94.32), the same total as several of
            // the section layouts in Generate.
            mDefaultColWidths = new float[] { 351.36f, 94.32f, 94.32f };
            mDefaultColColors = new string[] { null, mDefaultP1Color };
            mHeaderSectionFontSize = 9f;

            reportSettings = mCaseData.SmithOstlerReportSettings;



        }


    
        public override void Generate(Document doc)
        {
            base.Generate(doc);

            // Create template. 
            ceTe.DynamicPDF.Template mainPageTemplate = createFormTemplate("Smith/Ostler Bonus Attachment");
            // Pages added to doc after Begin belong to this section and draw mainPageTemplate, so
            // the template must be created and begun before addFirstPage.
            doc.Sections.Begin(mainPageTemplate);

            // Add the first page using our new method (Passing in all our parameters)
            ceTe.DynamicPDF.PageElements.Table header;
            // The out header table is the page heading block; its Y plus Height gives the top
            // below which the first section is placed.
            ceTe.DynamicPDF.Page mainPage1 = addFirstPage(doc, "Smith/Ostler Bonus Attachment", mCaseData.Year.ToString(), true, out header); //Passing true to create border around tables, box = true

            // Sections are stacked downward: each starts at the previous section's Bottom plus
            // mDefaultVSpacing, on the page that section ended on, so reordering them changes the layout.
            float row1Top = header.Y + header.Height;

        

            // Column widths 80 + 60 + 400 = 540; the single header text labels the first column.
            Report.ColInfo atachmentTo = new Report.ColInfo(new float[] { 80, 60, 400 }, new string [] { "Attachment To : " });


            DissomasterReportBase.DataLineGenerator generator = new DissomasterReportBase.DataLineGenerator(mCaseData);
            generator.RowHeaderPreserveWs = true;

            // Each row is blank, glyph, label. GetUnicodeCharacter ticks only the row whose label
            // matches reportSettings.AttachmentTo after trimming, so "Short Form Order After
            // Hearing (form FL-688)" ticks the second row and leaves the other two as empty boxes.
            // The Other row appends AttachmentToOther whether or not it is ticked.
            Report.Section section5 = this.addSection(doc, mainPage1, row1Top + mDefaultVSpacing, atachmentTo, new string[][] {

            
                                                         new string[]{" ",GetUnicodeCharacter("Findings and Order After Hearing (form FL-340)",reportSettings.AttachmentTo),"Findings and Order After Hearing (form FL-340)"},                                                          
                                                         new string[]{" ",GetUnicodeCharacter("Short Form Order After Hearing (form FL-688)",reportSettings.AttachmentTo),"Short Form Order After Hearing (form FL-688)"},                                                                      
                                                         new string[]{" ",GetUnicodeCharacter("Other (specify form):",reportSettings.AttachmentTo),"Other (specify form): "+ reportSettings.AttachmentToOther},
         
         }, false, 1.2f, mDataFontSize);


            // One_TwoWaySelection is a single string compared against both labels, so at most one
            // of the two boxes shows a check; a null or empty selection leaves both empty.
            Report.Section section6 = this.addSection(doc, section5.Page, section5.Bottom + mDefaultVSpacing, new Report.ColInfo(new float[] { 50, 20, 50, 240, 180 }, new string[] { "1. This is a" }), new string[][] {
                                                         new string[]{GetUnicodeCharacter("Two Way",reportSettings.One_TwoWaySelection),"<p indent=-30> Two Way</p>" ,GetUnicodeCharacter("One Way",reportSettings.One_TwoWaySelection),"<p indent=-30> One Way Smith/Ostler Bonus Order. </p>" ,""},
                                                         }, false, 1.2f, mDataFontSize);



            // The first row gives each bool its own glyph. In row A, CheckIfSelected prints
            // Section2APercentage only when Section2ASelected is true; otherwise it prints an
            // underline whose length depends on whether the percentage is a double.
            Report.Section section7 = this.addSection(doc, section6.Page, section6.Bottom + mDefaultVSpacing, new Report.ColInfo(new float[] { 80, 20, 50, 130,20,60,20,100,60 }, new string[] { "2. As additional" }), new string[][] {
                                                         new string[]{GetUnicodeCharacter(reportSettings.Section2ChildSupportSelected),"<p indent=-60> Child Support</p>" ,GetUnicodeCharacter(reportSettings.Section2SpousalSupportSelected),"<p indent=-30>Spousal Support above base Support, the</p>" ,GetUnicodeCharacter(reportSettings.Section2PetitionerSelected),"Petitioner " ,GetUnicodeCharacter(reportSettings.Section2RespondentSelected)," Respondent shall pay:",""},

                                                          new string[]{GetUnicodeCharacter(reportSettings.Section2ASelected),"<p indent=-60> <b>A.</b> <u>"+CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2ASelected),reportSettings.Section2APercentage)+"</u> % or ,</p>" ,"","","","","","",""},
                                                         }, false, 1.2f, mDataFontSize);


            Report.Section section8 = this.addSection(doc, section7.Page, section7.Bottom + mDefaultVSpacing, new Report.ColInfo(new float[] { 40,220,100,60,100,20 }), new string[][] {
                                                        
                                                          new string[]{GetUnicodeCharacter(reportSettings.Section2BSelected) ,"<p indent=-20> <b>B.</b>The percentage as set forth in the bonus schedule attached, or</p>" },
                                                        }, false, 1.2f, mDataFontSize);

            // In row C.ii the Petitioner and Respondent percentages are each shown only when their
            // own box is ticked, so one side can show a value while the other shows a blank.
            Report.Section section9 = this.addSection(doc, section8.Page, section8.Bottom + mDefaultVSpacing, new Report.ColInfo(new float[] { 40,25,20,140,20,295}), new string[][] {
                                                        
                                                          new string[]{GetUnicodeCharacter(reportSettings.Section2CSelected)  ,"" ,"","<p indent=-65> <b>C.</b> This is a two-way bonus schedule: </p>"  },
                                                          new string[]{""  ,"<p indent=10><b>i.</b></p>",GetUnicodeCharacter(reportSettings.Section2C1Selected),"<p indent=-5> attached </p>"},
                                                          new string[]{""  ,"<p indent=10><b>ii.</b></p>",GetUnicodeCharacter(reportSettings.Section2C2PetitionerSelected),"<p indent=-5> Petitioner pays <u>"+CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2C2PetitionerSelected), reportSettings.Section2C2PetitionerPercentage) +"</u>% & ",GetUnicodeCharacter(reportSettings.Section2C2RespondentSelected)," Respondent pays <u>"+CheckIfSelected( GetUnicodeCharacter(reportSettings.Section2C2RespondentSelected), reportSettings.Section2C2RespondentPercentage)+"</u>% </p>"},
                                                        }, false, 1.2f, mDataFontSize);
            // Default D.i wording names a single base salary, and the amount is shown only when
            // D.i is ticked.
            string section2D1 = "<p indent=-5> Any income above the base salary of $ <u>" + CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2D1Selected), reportSettings.Section2D1Income_1) + "</u> per month, or </p>";
            // When C is chosen and both parties pay under C.ii, the wording names a base salary
            // for each party. Both amounts are still gated on D.i alone: with D.i unticked,
            // Income_1 and Income_2 both print as blanks.
            if (reportSettings.Section2CSelected && reportSettings.Section2C2PetitionerSelected && reportSettings.Section2C2RespondentSelected)
            {
                 section2D1 = "<p indent=-5> Any income above the base salary of Petitioner $<u>" + CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2D1Selected), reportSettings.Section2D1Income_1) + "</u> and Respondent $<u>"+ CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2D1Selected), reportSettings.Section2D1Income_2) +"</u> per month, or </p>";
            }

            // Items D.i to D.ix each get their own checkbox. The last row adds a second pair of
            // boxes for whether income that vests counts at vesting or at exercise; each box is
            // driven by its own bool, so both or neither may be ticked.
            Report.Section section10 = this.addSection(doc, section9.Page, section9.Bottom + mDefaultVSpacing, new Report.ColInfo(new float[] { 40, 25, 20,325, 20,40,20,90 }), new string[][] {

                                                          new string[]{""  ,"","<p indent=-45> <b>D.</b> Of : </p>","",""},
                                                          new string[]{""  ,"<p indent=10><b>i.</b></p>",GetUnicodeCharacter(reportSettings.Section2D1Selected),section2D1  },
                                                          new string[]{""  ,"<p indent=10><b>ii.</b></p>",GetUnicodeCharacter(reportSettings.Section2D2Selected),"<p indent=-5> Bonuses </p>"},
                                                          new string[]{""  ,"<p indent=10><b>iii.</b></p>",GetUnicodeCharacter(reportSettings.Section2D3Selected),"<p indent=-5> Commissions </p>"},
                                                          new string[]{""  ,"<p indent=10><b>iv.</b></p>",GetUnicodeCharacter(reportSettings.Section2D4Selected),"<p indent=-5> Dividend Income </p>"},
                                                          new string[]{""  ,"<p indent=10><b>v.</b></p>",GetUnicodeCharacter(reportSettings.Section2D5Selected),"<p indent=-5> Interest Income </p>"},
                                                          new string[]{""  ,"<p indent=10><b>vi.</b></p>",GetUnicodeCharacter(reportSettings.Section2D6Selected),"<p indent=-5> Rental Income </p>"},
                                                          new string[]{""  ,"<p indent=10><b>vii.</b></p>",GetUnicodeCharacter(reportSettings.Section2D7Selected),"<p indent=-5> All Vested Stock Options </p>"},
                                                          new string[]{""  ,"<p indent=10><b>viii.</b></p>",GetUnicodeCharacter(reportSettings.Section2D8Selected),"<p indent=-5> All Restricted Stock Units </p>"},
                                                          new string[]{""  ,"<p indent=10><b>ix.</b></p>",GetUnicodeCharacter(reportSettings.Section2D9Selected),"<p indent=-5> Other : <u>"+ CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2D9Selected),reportSettings.Section2D9Other) +"</u> </p>"},
                                                          new string[]{""  ," ",GetUnicodeCharacter(reportSettings.Section2D10Selected),"<p indent=-5> For all sources of income that vest, payment is deemed received upon: </p>",GetUnicodeCharacter(reportSettings.Section2D10_Vesting),"vesting",GetUnicodeCharacter(reportSettings.Section2D10_Exercise),"exercise"},
                                                        }, false, 1.2f, mDataFontSize);

            // True-up timing options E.i to E.v; only E.v carries a fill-in, shown when E.v is
            // ticked.
            Report.Section section11 = this.addSection(doc, section10.Page, section10.Bottom + mDefaultVSpacing, new Report.ColInfo(new float[] { 40, 25, 20, 465}), new string[][] {                
                                                          new string[]{""  ,"","","<p indent=-65> <b>E.</b> This true-up shall occur: </br></p>"},
                                                          new string[]{""  ,"<p indent=10><b>i.</b></p>",GetUnicodeCharacter(reportSettings.Section2E1Selected),"<p indent=-5> Monthly (last day of each month)  </p>"},
                                                          new string[]{""  ,"<p indent=10><b>ii.</b></p>",GetUnicodeCharacter(reportSettings.Section2E2Selected),"<p indent=-5> Quarterly (last day of March, June, September, December)  </p>"},
                                                          new string[]{""  ,"<p indent=10><b>iii.</b></p>",GetUnicodeCharacter(reportSettings.Section2E3Selected),"<p indent=-5> Yearly (December 31)  </p>"},
                                                          new string[]{""  ,"<p indent=10><b>iv.</b></p>",GetUnicodeCharacter(reportSettings.Section2E4Selected),"<p indent=-5> Upon receipt of the income in section D, above  </p>"},
                                                          new string[]{""  ,"<p indent=10><b>v.</b></p>",GetUnicodeCharacter(reportSettings.Section2E5Selected),"<p indent=-5> Other: <u>"+ CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2E5Selected),reportSettings.Section2E5Other) +"</u> </p>"},

             }, false, 1.2f, mDataFontSize);

            // Section F has no box of its own. Its first row offers 15 days or a custom count, the
            // second picks which party exchanges, and rows i to iv list the documents, with the
            // Other text printed only when F.iv is ticked.
            Report.Section section12 = this.addSection(doc, section11.Page, section11.Bottom + mDefaultVSpacing, new Report.ColInfo(new float[] { 20,25,80,20,85,270,40}), new string[][] {
                                                          new string[]{""  ,"<p> <b>F.</b> </p>",GetUnicodeCharacter(reportSettings.Section2F15DaysSelected),"<p indent=-60> 15 days or </p>",GetUnicodeCharacter(reportSettings.Section2FCustomDaysSelected),"<p indent=-40><u>"+ CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2FCustomDaysSelected),reportSettings.Section2FCustomDaysValue) +"</u> following the last day of the period set forth in section E, above, ",""},
                                                          new string[]{""  ,"","<p indent=60>the </p>",GetUnicodeCharacter(reportSettings.Section2FPetitionerSelected),"Petitioner",GetUnicodeCharacter(reportSettings.Section2FRewspondentSelected),"<p indent=-250> Respondent shall exchange :</p>"},
                                                          new string[]{""  ,"","<p indent=65><b> i. </b></p>",GetUnicodeCharacter(reportSettings.Section2F1Selected),"<p> Paystubs </p>"},
                                                          new string[]{""  ,"","<p indent=65><b> ii. </b></p>",GetUnicodeCharacter(reportSettings.Section2F2Selected),"<p> W2s </p>"},
                                                          new string[]{""  ,"","<p indent=65><b> iii. </b></p>",GetUnicodeCharacter(reportSettings.Section2F3Selected),"<p> Tax Returns </p>"},
                                                          new string[]{""  ,"","<p indent=65><b> iv. </b></p>",GetUnicodeCharacter(reportSettings.Section2F4Selected),"<p> Other: <u>"+ CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2F4Selected),reportSettings.Section2F4OtherValue) +"</u> </p>"},


             }, false, 1.2f, mDataFontSize);

            // Row G holds its own box, the 15-day option and the custom option; the custom value
            // is printed only when its box is ticked.
            Report.Section section13 = this.addSection(doc, section12.Page, section12.Bottom + mDefaultVSpacing, new Report.ColInfo(new float[] { 40,25,20,60,20,170,20,225}), new string[][] {
                                                          new string[]{GetUnicodeCharacter(reportSettings.Section2GSelected)  ,"","","<p indent=-65> <b>G.</b> The payment is due </p>",GetUnicodeCharacter(reportSettings.Section2G15DaysSelected)," 15 days after exchange, as set forth above, or",GetUnicodeCharacter(reportSettings.Section2GCustomDaysSelected),"Other (Specify) <u>"+CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2GCustomDaysSelected),reportSettings.Section2GCustomDaysVaule)+"</u> </p>" },
            }, false, 1.2f, mDataFontSize);

            // Last section stacked in Generate; its Other text appears only when H is ticked.
            Report.Section section14 = this.addSection(doc, section13.Page, section13.Bottom + mDefaultVSpacing, new Report.ColInfo(new float[] { 40,25,20,465 }), new string[][] {
                                                          new string[]{GetUnicodeCharacter(reportSettings.Section2HSelected)  ,"","","<p indent=-65> <b>H.</b> Other : <u>"+ CheckIfSelected(GetUnicodeCharacter(reportSettings.Section2HSelected),reportSettings.Section2HOtherValue) +"</u> </p>" },
            }, false, 1.2f, mDataFontSize);


        }


        /// <summary>
        /// Maps a flag straight to a glyph: true gives the check mark and false gives the empty
        /// box. CheckIfSelected compares against these same two glyphs, so a change here must be
        /// matched in the other two methods.
        /// </summary>
        public string GetUnicodeCharacter(bool isSelected)
        {
            string res;
            string SelectedUnicode = "✔";
            string NotSelectedUnicode = "❑";
            if (isSelected)
            {
                res = SelectedUnicode;
            }
            else
            {
                res = NotSelectedUnicode;
            }

            return res;
        }

        /// <summary>
        /// Ticks only on an exact, case-sensitive match after trimming both sides. For example,
        /// expectedText "Two Way" with selectedText " Two Way " gives the check, while "two way"
        /// gives the empty box. expectedText must be non-null whenever selectedText is non-empty,
        /// since it gets trimmed.
        /// </summary>
        public string GetUnicodeCharacter( string expectedText, string selectedText)
        {
            string res;
            string SelectedUnicode = "✔";
            string NotSelectedUnicode = "❑";
            // A null or empty selection means nothing was chosen; this test also keeps Trim from
            // being called on a null selection below.
            if (string.IsNullOrEmpty( selectedText))
            {
                res = NotSelectedUnicode;
            }
            else if (!string.Equals(expectedText.Trim(), selectedText.Trim()))
            {
                res = NotSelectedUnicode;
            }
            else
            {
                res = SelectedUnicode;
            }

            return res;
        }

        /// <summary>
        /// Reads back a glyph made by GetUnicodeCharacter. A check shows value.ToString(), so value
        /// must be non-null in that case; an empty box shows a blank underline; any other string
        /// yields an empty string.
        /// </summary>
        public string CheckIfSelected(string selectedChar, object value)
        {
            string SelectedUnicode = "✔";
            string NotSelectedUnicode = "❑";
            string res;
            if (selectedChar.Equals(NotSelectedUnicode))
            {
                // A boxed double, such as a percentage, gets a 5-character blank; any other type,
                // including strings, gets a 16-character blank.
                if (value is double)
                {
                    res = "_____";
                }
                else
                {
                    res = "________________";
                }
            }
            else if(selectedChar.Equals(SelectedUnicode))
            {
                // Doubles use the current culture's default formatting, so 12.5 may print as 12.5
                // or 12,5 depending on the machine.
                res = value.ToString();
            }
            else
            {
                res = "";
            }

            return res;
        }





    }
}
