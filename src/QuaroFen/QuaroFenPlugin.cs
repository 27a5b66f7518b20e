/*
 * Registers a Tekla Structures plugin named QuaroFen with the QuaroFen.ReportGenerator dialog. It
 * defines no input, and Run does nothing but report success.
 */
using System.Collections.Generic;
using Tekla.Structures.Plugins;

namespace QuaroFen
{
    [Plugin("QuaroFen")]
    [PluginUserInterface("QuaroFen.ReportGenerator")]
    public class QuaroFenPlugin : PluginBase
    {
        public QuaroFenPlugin(MockupData data)
        {
        }

        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> input = new List<InputDefinition>();

            return input;
        }

        public override bool Run(List<InputDefinition> input)
        {
            return true;
        }

        /// <summary>
        /// Empty data class taken by the plugin constructor.
        /// </summary>
        public class MockupData
        {
            public MockupData()
            {
            }
        }

    }
}
