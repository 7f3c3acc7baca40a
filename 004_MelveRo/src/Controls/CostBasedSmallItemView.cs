using Fensatix.Core;

namespace MelveRo.Controls
{
    public class CostBasedSmallItemView : SmallItemView
    {
        /// <summary>
        /// Fixes isCostBased to true; all other behaviour comes from SmallItemView.
        /// </summary>
        public CostBasedSmallItemView(ISaleable saleable)
            : base(saleable, isCostBased: true)
        {

        }
    }
}
