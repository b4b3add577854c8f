/*
 * Fills a Word report from a template: the constructor captures the motor, load and softstarter
 * state and opens a hidden Word document, and ShowReport then makes Word visible and writes each
 * section in a fixed order. Text values go into named bookmarks of the template through the
 * SetBookmarkValue overloads, and the two charts are rendered to bitmaps off screen and inserted
 * as pictures at the end of the document. After ShowReport the Word references are dropped, so
 * each instance produces one report.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;

using Word = Microsoft.Office.Interop.Word;
using BelveVik.Properties;
using BelveVik.Graphics;
using BelveVik.ResourceFiles.AboutBoxForm;
using BelveVik.ResourceFiles.Report;
using BelveVik.ResourceFiles.MainForm;
using BelveVik.ResourceFiles.Softstarter;

namespace BelveVik.Report
{
    class ReportClass
    {
        private ISoftstarterFamily familyInfo;
        private LoadClass loads;
        private MotorClass motors;
        private SelectedMotorClass selectedMotor;
        private SelectedLoadClass selectedLoad;
        private string supplyVoltage;
        private string typeDesignation;
        private string orderCode;
        private string typeOfLoadName;
        private bool isDefaultMotorSelected;
        private Word._Application word;
        private Word._Document doc;
        /// <summary>
        /// Passed by reference for every optional COM parameter of the Word calls that is left to
        /// Word's defaults.
        /// </summary>
        private object missingValue = System.Reflection.Missing.Value;
        /// <summary>
        /// Word's built-in bookmark for the end of the document; the escaped backslash makes the
        /// string \endofdoc.
        /// </summary>
        private string bookmarkEOD = "\\endofdoc";

        #region Constructor

        public ReportClass(ISoftstarterFamily selectedFamily, MotorClass motors, LoadClass loads,
                            string supplyVoltage, string reportCulture, string typeDesignation,
                            string orderCode, string typeOfLoadKey)
        {
            familyInfo = selectedFamily;
            this.motors = motors;
            this.loads = loads;
            // Selected motor, load and default-motor flag are copied now, so later selection
            // changes in motors or loads do not reach this report.
            this.selectedMotor = motors.SelectedMotor;
            this.selectedLoad = loads.SelectedLoad;
            this.supplyVoltage = supplyVoltage;
            this.typeDesignation = typeDesignation;
            this.orderCode = orderCode;
            this.isDefaultMotorSelected = motors.IsDefaultMotorSelected;

            // get load type form resource file
            // ResourceManager.GetString returns null for an unknown key, and the report then shows
            // an empty load type.
            typeOfLoadName = MainFormTexts.ResourceManager.GetString(StaticClass.TypeOfLoadResourcePrefix + typeOfLoadKey.Replace(" ", ""));

            // Word starts hidden here, so constructing the object already launches Word even if
            // ShowReport is never called.
            InitWord();
        }
        #endregion

        #region Word
        private void InitWord()
        {
            // ApplicationClass starts a new Word instance through COM.
            word = new Word.ApplicationClass();
            word.Visible = false;

            // Add document
            object templateFullName = Application.StartupPath + @"\" + Settings.Default.ReportTemplateFullPath;
            // Documents.Add with a template creates a new document based on it, which is where all
            // bookmarks used below come from; the template path is relative to the startup folder.
            doc = word.Documents.Add(ref templateFullName, ref missingValue, ref missingValue, ref missingValue);
        }
        public void ShowReport()
        {
            try
            {
                // Made visible first, so the user watches the document fill; closing Word during
                // the writes raises the COM errors handled below.
                word.Visible = true;

                // fill tabels of document
                WriteHeaderData();
                // Order matters at the end: the torque chart goes to the end of the document
                // before the current chart's heading and picture are appended there, so the
                // current chart follows the torque chart.
                WriteGeneralData();
                WriteMotorData();
                WriteLoadData();
                WriteCalculatedData();
                WriteSoftstarterData();
                WriteTorqueCurve();
                WriteCurrentCurve();

            }
            catch (COMException ex)
            {
                // Only the error codes of Word having been closed (its objects disconnected, or
                // its RPC server gone) are swallowed. Any other COM failure, such as a call that
                // a busy Word rejects, propagates.
                if (ex.ErrorCode != -2147417848 && ex.ErrorCode != -2147023174) // the user closed word
                {
                    throw;
                }
            }
            // References are dropped whether the writes finished or Word was closed; Word itself
            // is not quit here and stays open for the user.
            doc = null;
            word = null;
        }

        /// <summary>
        /// Pictures go to a temporary PNG and are inserted from that file at the bookmark's range
        /// after a paragraph mark is added there; the bitmap is not disposed here, the callers do
        /// that.
        /// </summary>
        private void SetBookmarkValue(string bookmarkName, Bitmap value)
        {
            // Save picture as temp. Word can insert picture only form file.
            string filePath = Path.Combine(Path.GetTempPath(), "picture.png");
            // A fixed file name in the user's temp folder is overwritten on each call and deleted
            // once the picture is inserted.
            value.Save(filePath, ImageFormat.Png);

            // Insert picture in report
            object name = bookmarkName;
            // A name missing from the template makes get_Item fail with a COMException, which
            // ShowReport rethrows unless it carries one of the two closed-Word codes.
            Word.Range rng = doc.Bookmarks.get_Item(ref name).Range;            
            rng.InsertParagraphAfter();
        
            rng.InlineShapes.AddPicture(filePath, ref missingValue, ref missingValue, ref missingValue);

            // Delete temp. file
            File.Delete(filePath);

        }

        private void SetBookmarkValue(string bookmarkName, int value)
        {
            object name = bookmarkName;
            Word.Range rng = doc.Bookmarks.get_Item(ref name).Range;
            // InsertAfter places the text directly after the bookmark's range, leaving the
            // template's surrounding content in place.
            rng.InsertAfter(value.ToString());
            return;
        }

        private void SetBookmarkValue(string bookmarkName, bool value)
        {
            object name = bookmarkName;
            Word.Range rng = doc.Bookmarks.get_Item(ref name).Range;
            // Only the yes/no wording of the bypass contactor is written, so this overload fits
            // that field alone.
            if (value)
            {
                rng.InsertAfter(ReportTexts.Value_BypassContactorYes);
            }
            else
            {
                rng.InsertAfter(ReportTexts.Value_BypassContactorNo);
            }
        }

        private void SetBookmarkValue(string bookmarkName, double value)
        {
            object name = bookmarkName;
            Word.Range rng = doc.Bookmarks.get_Item(ref name).Range;
            // double.ToString() without a format uses the current culture, so 0.35 prints as 0,35
            // under a culture with a decimal comma.
            rng.InsertAfter(value.ToString());
            return;
        }

        private void SetBookmarkValue(string bookmarkName, string text)
        {
            object name = bookmarkName;
            Word.Range rng = doc.Bookmarks.get_Item(ref name).Range;
            rng.InsertAfter(text);
            return;
        }

        private void SetBookmarkParagraph(string bookmarkName, string text)
        {
            Word.Paragraph para;
            object name = bookmarkName;
            object rng = doc.Bookmarks.get_Item(ref name).Range;
            // Paragraphs.Add with a range inserts the new paragraph at that range; the heading is
            // set bold and then framed by an empty paragraph before and after it.
            para = doc.Content.Paragraphs.Add(ref rng);
            para.Range.Bold = 1;
            para.Range.Text = text;
            para.Range.InsertParagraphBefore();
            para.Range.InsertParagraphAfter();
        }

        #endregion Word

        #region Write Data

        /// <summary>
        /// Get current version of software.
        /// </summary>
        private string GetAppVersion()
        {
            return Application.ProductVersion;
        }

        /// <summary>
        /// Create Header of report
        /// </summary>
        private void WriteHeaderData()
        {
            // Create Header of report
            SetBookmarkValue("ReportFrom", ReportTexts.Label_ReportFrom);
            // DateTime.Now.ToString() uses the current culture's short date and long time pattern.
            SetBookmarkValue("Version_Date", DateTime.Now.ToString());
            SetBookmarkValue("Version_Program", GetAppVersion());
            SetBookmarkValue("Version_Database_Motor", ReportTexts.Label_MotorDbVersion + " " + motors.MotorList.Version);

            // get softstarter version
            string label = String.Format (AboutBoxFormTexts.VersionSoftstarter, familyInfo.Name);
            // VersionSoftstarter is a format string that takes the family name as its argument;
            // the family's version is appended after a space.
            label += " " + familyInfo.GetVersion();          
            SetBookmarkValue("Version_Database_SoftStarter", label);
        }

        /// <summary>
        /// Create General Data part of report
        /// </summary>
        private void WriteGeneralData()
        {
            // General Data
            SetBookmarkValue("GenLabel_GeneralData", ReportTexts.Label_GeneralData);
            SetBookmarkValue("GenLabel_MainVoltage", ReportTexts.Label_MainVoltage);
            SetBookmarkValue("GenLabel_Frequency", ReportTexts.Label_Frequency);
            SetBookmarkValue("GenLabel_AmbientTemperature", ReportTexts.Label_AmbientTemperature);
            SetBookmarkValue("GenLabel_MaxAltitude", ReportTexts.Label_MaxAltitude);
            SetBookmarkValue("GenLabel_ByPassContactor", ReportTexts.Label_ByPassContactor);
            SetBookmarkValue("GenLabel_ServiceFactor", ReportTexts.Label_ServiceFactor);
            SetBookmarkValue("GenLabel_IntermittenceFactor", ReportTexts.Label_IntermittenceFactor);
            SetBookmarkValue("GenLabel_NumberOfStartsPerHour", ReportTexts.Label_NumberOfStarts);

            SetBookmarkValue("General_MainVoltage", ProjectClass.MainVoltage.Value);
            SetBookmarkValue("General_Frequency", ProjectClass.Frequency.Value);
            SetBookmarkValue("General_AmbientTemperature", ProjectClass.AmbientTemperature.Value);
            SetBookmarkValue("General_Altitude", ProjectClass.MaxAltitude.Value);

            // Family names beginning with PSTB report the contactor as integrated, not as the
            // yes/no value from the input properties.
            if (familyInfo.Name.StartsWith("PSTB"))
            {
                SetBookmarkValue("General_ByPassContactor", ReportTexts.Value_BypassContactorIntegrated);
            }
            else
            {
                SetBookmarkValue("General_ByPassContactor", familyInfo.InputProperties.ByPassContactor);
            }

            // work arround for service factor
            SetBookmarkValue("General_ServiceFactor", "100");
            // OnFactor is a fraction shown as a rounded percent, e.g. 0.57 gives 57.
            SetBookmarkValue("General_IntermittenceFactor", (int)Math.Round(familyInfo.InputProperties.OnFactor * 100));
            SetBookmarkValue("General_NumberOfStarts", familyInfo.OutputProperties.NumberOfStarts);
        }

        private void WriteMotorData()
        {
            // Motor data
            SetBookmarkValue("MotorLabel_MotorData", ReportTexts.Label_MotorData);
            SetBookmarkValue("MotorLabel_Manufacturer", ReportTexts.Label_Manufacturer);
            SetBookmarkValue("MotorLabel_MotorType", ReportTexts.Label_MotorType);
            SetBookmarkValue("MotorLabel_RatedCurrent", ReportTexts.Label_RatedCurrent);
            SetBookmarkValue("MotorLabel_RelativeStartingCurrent", ReportTexts.Label_RelativeStartingCurrent);
            SetBookmarkValue("MotorLabel_RatedSpeed", ReportTexts.Label_RatedSpeed);
            SetBookmarkValue("MotorLabel_RatedPower", ReportTexts.Label_RatedPower);
            SetBookmarkValue("MotorLabel_NumberOfPoles", ReportTexts.Label_NumberOfPoles);
            SetBookmarkValue("MotorLabel_RatedTorque", ReportTexts.Label_RatedTorque);
            SetBookmarkValue("MotorLabel_RelativeStartingTorque", ReportTexts.Label_RelativeStartingTorque);
            SetBookmarkValue("MotorLabel_RelativeMaximumTorque", ReportTexts.Label_RelativeMaximumTorque);
            SetBookmarkValue("MotorLabel_MomentOfInertia", ReportTexts.Label_MomentOfInertia);

            // For the default motor the manufacturer and type bookmarks stay empty; all rating
            // values are still written.
            if (!isDefaultMotorSelected)
            {              
                SetBookmarkValue("Motor_Manufacturer", selectedMotor.Manufacturer);
                SetBookmarkValue("Motor_MotorType", selectedMotor.TypeDesignation);
            }
            // Format "0.0" rounds to one decimal and "0" to a whole number, e.g. 12.34 A prints
            // 12.3 and a rated speed of 1478.6 prints 1479.
            SetBookmarkValue("Motor_RatedCurrent", selectedMotor.MotorData.RtdIn400.ToString("0.0"));
            SetBookmarkValue("Motor_RelativeStartingCurrent", selectedMotor.MotorData.RtdIst400.ToString("0.0"));
            SetBookmarkValue("Motor_RatedSpeed", selectedMotor.MotorData.RtdSpeed400.ToString("0"));
            SetBookmarkValue("Motor_RatedPower", selectedMotor.MotorData.RtdPower);
            SetBookmarkValue("Motor_NumberOfPoles", selectedMotor.MotorData.Poles);
            SetBookmarkValue("Motor_RatedTorque", selectedMotor.MotorData.RtdTn.ToString("0"));
            SetBookmarkValue("Motor_RelativeStartingTorque", selectedMotor.MotorData.RtdTst400.ToString("0.0"));
            SetBookmarkValue("Motor_RelativeMaximumTorque", selectedMotor.MotorData.RtdTmax400.ToString("0.0"));
            SetBookmarkValue("Motor_MomentOfInertia", selectedMotor.MotorData.Jrot);
        }

        private void WriteLoadData()
        {
            // Load data
            SetBookmarkValue("LoadLabel_LoadData", ReportTexts.Label_LoadData);
            SetBookmarkValue("LoadLabel_LoadType", ReportTexts.Label_LoadType);
            SetBookmarkValue("LoadLabel_MomentOfInertiaTransToShaft", ReportTexts.Label_MomentOfInertiaTransformedToMotorShaft);
            SetBookmarkValue("LoadLabel_MomentOfInertiaLoadShaft", ReportTexts.Label_MomentOfInertiaLoadShaft);
            SetBookmarkValue("LoadLabel_RatedSpeedLoadShaft", ReportTexts.Label_RatedSpeed);
            SetBookmarkValue("LoadLabel_PowerInService", ReportTexts.Label_PowerInService);

            // selectedLoad must be non-null from construction, since its LoadShaftSpeed is read
            // here and its curve index in WriteTorqueCurve.
            SetBookmarkValue("Load_LoadType", typeOfLoadName);
            SetBookmarkValue("Load_MomentOfInertiaTransformedToShaft", ProjectClass.MotorShaft.Value);
            SetBookmarkValue("Load_MomentOfInertia", ProjectClass.LoadShaft.Value);
            SetBookmarkValue("Load_RatedSpeed", selectedLoad.LoadShaftSpeed);
            SetBookmarkValue("Load_LoadTorqueAtRatedSpeedDuringStart", ProjectClass.PowerInService.Value);
        }

        private void WriteCalculatedData()
        {
            //calculated Data
            SetBookmarkValue("CalculatedLabel_CalculatedResult", ReportTexts.Label_CalculatedResult);
            SetBookmarkValue("CalculatedLabel_RelativeStartingCurrent", ReportTexts.Label_CalcRelativeStartingCurrent);
            SetBookmarkValue("CalculatedLabel_AbsoluteStartingCurrent", ReportTexts.Label_CalcAbsoulteStartingCurrent);
            SetBookmarkValue("CalculatedLabel_StartingTime", ReportTexts.Label_CalcStartingTime);
            SetBookmarkValue("CalculatedLabel_StartingTorque", ReportTexts.Label_CalcStartingTorque);
            SetBookmarkValue("CalculatedLabel_RelativeStartingTorque", ReportTexts.Label_CalcRelativeStartingTorque);

            // Calculated values come from ProjectClass statics, so they show whatever is stored
            // there when the report is written.
            SetBookmarkValue("Calculated_RelativeStartingCurrent", ProjectClass.RelativeStartingCurrent.Value.ToString("0.0"));
            SetBookmarkValue("Calculated_AbsoluteStartingCurrent", ProjectClass.AbsoluteStartingCurrent.Value.ToString("0"));
            SetBookmarkValue("Calculated_StartingTime", ProjectClass.StartingTime.Value.ToString("0.0"));
            SetBookmarkValue("Calculated_StartingTorque", ProjectClass.AbsoluteStartingTorque.Value.ToString("0"));
            SetBookmarkValue("Calculated_RelativeStartingTorque", ProjectClass.RelativeStartingTorque.Value.ToString("0.0"));

        }

        private void WriteSoftstarterData()
        {
            // Softstarter ordering data
            SetBookmarkValue("OrderingData_SoftstarterOrderingData", ReportTexts.Label_SoftstarterOrderingData);
            SetBookmarkValue("OrderingDataLabel_Type", ReportTexts.Label_SS_Type);
            SetBookmarkValue("OrderingDataLabel_RatedCurrent", ReportTexts.Label_SS_RatedCurrent);
            SetBookmarkValue("OrderingDataLabel_ConnectionType", ReportTexts.Label_SS_ConnectionType);
            SetBookmarkValue("OrderingDataLbl_ElectronicOverloadRelay", ReportTexts.Label_SS_ElectronicOverloadRelay);
            SetBookmarkValue("OrderingDataLabel_SupplyVoltage", ReportTexts.Label_SS_SupplyVoltage);
            SetBookmarkValue("OrderingDataLabel_OverloadClass", ReportTexts.Label_SS_OverloadClass);
            SetBookmarkValue("SoftstarterOrderCodeLabel", ReportTexts.Label_SoftstarterOrderCode);

            string olrYesNo;
            // The relay is reported as absent for an empty overload class or any family whose name
            // starts with PS S; the PS S calculation sets OLClass to "-", so for that family only
            // the name test gives No.
            if (familyInfo.OutputProperties.OLClass == String.Empty || familyInfo.Name.StartsWith("PS S")) // if oload class is empty then olr is not available
            {
                olrYesNo = ReportTexts.Value_ElectronicOverloadRelayNo;
            }
            else
            {
                olrYesNo = ReportTexts.Value_ElectronicOverloadRelayYes;
            }

            // get order code
            if (orderCode == String.Empty)
            {
                List<string> history = familyInfo.GetHistoryData();
                if (history.Count > 0) // at least one unit selected, get last article number
                {
                    string historyString = "";
                    string s = history[history.Count - 1];
                    string[] words = s.Split(' ');

                    // translate last string
                    words[words.Length - 1] = SoftStarterTexts.ResourceManager.GetString(words[words.Length - 1]);

                    foreach (string word in words)
                    {
                        historyString += word + " ";
                    }
                    orderCode = historyString.TrimEnd(' ');
                }
            }

            string oLClass = familyInfo.OutputProperties.OLClass;
            // The literal N/A from the data is swapped for the localized not-applicable text;
            // other classes pass through unchanged.
            if (oLClass == "N/A")
            {
                oLClass = SoftStarterTexts.OLClassNotApplicable;
            }

            SetBookmarkValue("OrderingData_Type", typeDesignation);
            // Rated current comes from the calculation's output, formatted to one decimal.
            SetBookmarkValue("OrderingData_RatedCurrent", familyInfo.OutputProperties.RatedCurrent.ToString("0.0"));
            SetBookmarkValue("OrderingData_ConnectionType", familyInfo.GetConnectionType());
            SetBookmarkValue("OrderingData_ElectronicOverloadRelay", olrYesNo);
            SetBookmarkValue("OrderingData_SupplyVoltage", supplyVoltage);
            SetBookmarkValue("OrderingData_OLClass", oLClass);
            SetBookmarkValue("SoftstarterOrderCode", orderCode);
        }

        private void WriteTorqueCurve()
        {
            // Diagram
            SetBookmarkParagraph("Diagram_Start", ReportTexts.Label_TorqueCurve);

            // An off-screen panel, never shown, gives the curve classes and the bitmap their 620
            // by 400 size.
            Panel panel = new Panel();
            panel.Width = 620;
            panel.Height = 400;

            MotorCurveClass motorCurve = new MotorCurveClass(panel);
            LoadCurveClass loadCurve = new LoadCurveClass(panel);

            // The DOL torque points feed FindTorqueCurvePoints, and CalcTorqueCurves returns the
            // maximum motor point that DefineLoadCurve later receives along with the load curve.
            Points dolTorqueCurvePoints = selectedMotor.FindDOLTorqueCurvePoints();
            selectedMotor.GetMotorCurrentCurvePoints();
            Points torqueCurvePoints = selectedMotor.FindTorqueCurvePoints(dolTorqueCurvePoints);
            GraphPoint maxMotorCurvePoint = motorCurve.CalcTorqueCurves(dolTorqueCurvePoints, torqueCurvePoints, 
                                selectedMotor.GetMinTorqueDOLAbsValue(), selectedMotor.GetMaxTorqueDOLAbsValue());
            motorCurve.DefineTorqueCurveDOL(true);

            motorCurve.DefineTorqueCurve();
            motorCurve.DefineTorqueCurveAttributes(selectedMotor);
            motorCurve.DefineLegend();

            // The load curve uses the selected load's curve index, so -1 selects the user-edited
            // curve held by LoadClass.
            Points loadCurvePoints = loads.GetLoadTypeCurvePoints(selectedLoad.LoadData.LoadCurveIndex);

            loadCurve.DefineLoadCurve(loadCurvePoints, ProjectClass.PowerInService.Value, maxMotorCurvePoint,true);
            motorCurve.DefineLabels();
            loadCurve.DefineLegend();

            Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
            // Motor curves are painted first and the load curve onto the returned image, so both
            // end up in one picture.
            bitmap = motorCurve.PaintImage(bitmap,true);
            bitmap = loadCurve.PaintImage(bitmap, false);

            // Inserted at the end of the document; the bitmap and panel are disposed once the
            // picture is in Word.
            SetBookmarkValue(bookmarkEOD, bitmap);
            bitmap.Dispose();
            panel.Dispose();
        }

        private void WriteCurrentCurve()
        {
            // The heading goes to the end of the document, after the torque chart inserted there
            // earlier.
            SetBookmarkParagraph(bookmarkEOD, ReportTexts.Label_CurrentCurve);

            Panel panel = new Panel();
            panel.Width = 620;
            panel.Height = 400;

            CurrentCurveClass currentCurve = new CurrentCurveClass(panel);

            Points dolTorqueCurvePoints = selectedMotor.FindDOLTorqueCurvePoints();
            // Needs at least two point lists: index 0 and index 1 are passed as the two current
            // curves.
            List<Points> motorCurvePoints = selectedMotor.GetMotorCurrentCurvePoints();
            selectedMotor.FindTorqueCurvePoints(dolTorqueCurvePoints);

            // Both the motor's rated relative starting current and the calculated one from
            // ProjectClass are passed.
            currentCurve.DefineMotorCurrentCurve(motorCurvePoints[0], motorCurvePoints[1], selectedMotor.MotorData.RtdIst400, ProjectClass.RelativeStartingCurrent.Value);

            currentCurve.DefineLabels();
            currentCurve.DefineLegend();

            Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
            bitmap = currentCurve.PaintImage(bitmap,true);
            

            SetBookmarkValue(bookmarkEOD, bitmap);
            bitmap.Dispose();
            panel.Dispose();
        }
        #endregion
    }
}
