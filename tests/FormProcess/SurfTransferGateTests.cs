/*
 * Loads the system and reads the rectangular page for two roughness functions. Each page holds its
 * transfer entries, yet MakeProcessList must return none of them.
 */
using System.Linq;
using System.Reflection;
using Brasanor.Selrazo.Tims.ContAna;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage;
using Brasanor.Selrazo.Tims.ContAna.ContAnaPage.RectCoord;
using Xunit;

namespace ContAna.Tests.FormProcess
{
    /// <summary>The hand-off to surface analysis stays off the rectangular page without the surface system and the Basic option.</summary>
    public class SurfTransferGateTests
    {
        [Theory]
        [InlineData(E_FunctionProcessType.Roughness, 4)]
        [InlineData(E_FunctionProcessType.RoughnessDual, 3)]
        public void TransfersAreLeftOutOfThePageList(E_FunctionProcessType eFunction, int nTransfers)
        {
            TestData.System.LoadSystem();
            // GetInstance is a static non-public property, so it is read by reflection with a null
            // target.
            var loCond = (RectProcessListCond)typeof(RectProcessListCond).GetProperty("GetInstance", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var loPage = (ContAnaProcessPage)loCond.RectProcessList.List[eFunction];

            // Roughness has 4 entries on its page and RoughnessDual 3; the empty process list
            // below shows none of them is offered.
            Assert.Equal(nTransfers, loPage.List.Count);
            Assert.Empty(loPage.MakeProcessList(loCond.RectProcessList));
        }
    }
}
