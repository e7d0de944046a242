using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData;
using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.ContAna.StylusParameter;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using ContAna.Tests.Output;
using Xunit;

namespace ContAna.Tests.Maintenance
{
    /// <summary>
    /// Changing the stylus parameters of measured data (what runs after the dialog's OK).
    /// </summary>
    public class StylusParameterTests
    {
        /// <summary>The values the dialog hands over are applied by the command and taken back by its undo.</summary>
        [Fact]
        public void NewStylusRadiusIsAppliedAndUndone()
        {
            var loData = (FormDataContAna)new OutputDoc(11).Data;
            MeasStylusRadiusInfo loLive = loData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo;
            loLive.AvgWidth = 25;
            var loNew = new MeasStylusRadiusInfo();
            using (var loForm = new FrmContStylusParameter())
            {
                loForm.InitData(loData.MeasureData);
                loForm.GetData(loNew);
            }
            Assert.Equal(25, loNew.AvgWidth);
            loNew.StylusRadiusR1 = 40;
            var loCommand = new CommandChangeStylusParameter(loData, loNew);

            loCommand.Execute();
            Assert.Equal(40, loLive.StylusRadiusR1);
            Assert.Equal(25, loLive.AvgWidth);

            loCommand.Undo();
            Assert.Equal(0, loLive.StylusRadiusR1);
        }

        /// <summary>The dialog shows a radius of 25 micrometres as 0.0250 mm and takes a typed 0.03 mm as 30 micrometres.</summary>
        [Fact]
        public void RadiusIsShownAndTypedInMm()
        {
            var loData = (FormDataContAna)new OutputDoc(11).Data;
            loData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.StylusRadiusR1 = 25;
            var loNew = new MeasStylusRadiusInfo();
            using (var loForm = new FrmContStylusParameter())
            {
                loForm.InitData(loData.MeasureData);
                Control loR1 = loForm.Controls.Find("txtStylusRadiusR1", true).Single();
                Assert.Equal("0.0250", loR1.Text);
                loR1.Text = "0.03";
                loForm.ValidateChildren();
                loForm.GetData(loNew);
            }
            Assert.Equal(30, loNew.StylusRadiusR1);
        }

        /// <summary>The dialog refuses an averaging width out of 1 to 1000 pitches, or too long for the measured length.</summary>
        [Theory]
        [InlineData(0.5, "E0127000")]
        [InlineData(2001.0, "E0127001")]
        [InlineData(98.0, "E0127002")]
        [InlineData(50.0, null)]
        public void DialogChecksTheAveragingWidth(double dWidth, string sError)
        {
            var loData = (FormDataContAna)new OutputDoc(11).Data;
            loData.MeasureData.MeasDataInfo.MeasPitch = 1.0;
            loData.MeasureData.MeasDataInfo.MeasLength = 100.0;
            loData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidth = dWidth;
            using (var loForm = new FrmContStylusParameter())
            {
                loForm.InitData(loData.MeasureData);
                MethodInfo loApply = typeof(FrmContStylusParameter).GetMethod("ApplyData", BindingFlags.Instance | BindingFlags.NonPublic);

                var loError = Record.Exception(() => loApply.Invoke(loForm, null));

                Assert.Equal(sError, (loError?.InnerException as TimsErrorException)?.ErrorId);
            }
        }

        /// <summary>OK with a too large averaging width shows the check's message and keeps the dialog open.</summary>
        [Fact]
        public void WrongWidthShowsItsMessageAndTheDialogStaysOpen()
        {
            var loData = (FormDataContAna)new OutputDoc(11).Data;
            loData.MeasureData.MeasDataInfo.MeasPitch = 1.0;
            loData.MeasureData.MeasStylusInfoData.MeasStylusRadiusInfo.AvgWidth = 2001.0;
            using (var loForm = new FrmContStylusParameter())
            {
                loForm.InitData(loData.MeasureData);
                Assert.Equal("E0127001", OkMessage(loForm));
                Assert.True(loForm.Visible);
            }
        }

        /// <summary>Shows oForm, clicks its OK and gives the text of the message box that the click shows (closed at once; Mono's box keeps its text in msgbox_text).</summary>
        internal static object OkMessage(Form oForm)
        {
            object loShown = null;
            using (var loTimer = new Timer { Interval = 200 })
            {
                loTimer.Tick += (o, e) =>
                {
                    Form loBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    loShown = loBox?.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(loBox) ?? loShown;
                    loBox?.Close();
                };
                oForm.Show();
                loTimer.Start();
                oForm.AcceptButton.PerformClick();
            }
            return loShown;
        }
    }
}
