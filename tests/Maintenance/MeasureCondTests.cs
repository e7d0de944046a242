using Brasanor.Selrazo.Tims.ContAna.ContAnaFormData.MeasureFormData;
using Brasanor.Selrazo.Tims.Document.Command;
using Brasanor.Selrazo.Tims.SysCond.TimsExceptions;
using Xunit;

namespace ContAna.Tests.Maintenance
{
    /// <summary>
    /// Measurement conditions and re-measure of measured data, through the host's measurement command.
    /// </summary>
    public class MeasureCondTests
    {
        /// <summary>The host's measurement command: a speed the dialog sets, a count of re-measurements.</summary>
        private sealed class Cnc : ICncCommand
        {
            public double Speed;
            public double DialogSpeed;
            public bool Confirm = true;
            public int Remeasured;

            public ICncCommand Clone() { return new Cnc { Speed = Speed }; }
            public void Copy(ICncCommand oSource) { Speed = ((Cnc)oSource).Speed; }
            public bool CncShowDialog() { if (Confirm) Speed = DialogSpeed; return Confirm; }
            public void ExecuteRemeasure() { Remeasured++; }
        }

        /// <summary>A confirmed condition dialog gives an undo entry that restores and reapplies the conditions; a cancelled one gives none.</summary>
        [Fact]
        public void ConfirmedConditionsCanBeUndoneAndCancelledOnesLeaveNoEntry()
        {
            var loCnc = new Cnc { Speed = 1.0, DialogSpeed = 2.5 };
            var loData = new MeasureDataContAna { MeasureCncCommand = loCnc };

            IUndoCommand loCommand = loData.ShowMeasureCond();
            Assert.Equal(2.5, loCnc.Speed);
            loCommand.Undo();
            Assert.Equal(1.0, loCnc.Speed);
            loCommand.Execute();
            Assert.Equal(2.5, loCnc.Speed);

            loCnc.Confirm = false;
            Assert.Null(loData.ShowMeasureCond());
        }

        /// <summary>Re-measure runs the host's command once.</summary>
        [Fact]
        public void RemeasureRunsTheHostCommand()
        {
            var loCnc = new Cnc();
            new MeasureDataContAna { MeasureCncCommand = loCnc }.Remeasure();
            Assert.Equal(1, loCnc.Remeasured);
        }

        /// <summary>Data without a measurement command refuses both, each with its own error.</summary>
        [Fact]
        public void DataWithoutMeasurementCommandRefuses()
        {
            var loData = new MeasureDataContAna();
            Assert.Equal("E0001101", Assert.Throws<TimsErrorException>(() => loData.ShowMeasureCond()).ErrorId);
            Assert.Equal("E0001100", Assert.Throws<TimsErrorException>(() => loData.Remeasure()).ErrorId);
        }
    }
}
