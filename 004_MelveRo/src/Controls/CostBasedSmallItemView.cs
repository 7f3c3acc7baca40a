using Fensatix.Core;

namespace MelveRo.Controls
{
    public class CostBasedSmallItemView : SmallItemView
    {
        /// <summary>
        /// Fixes useMarkUpPrice to false; all other behaviour comes from SmallItemView.
        /// </summary>
        public CostBasedSmallItemView(ISaleable saleable)
            : base(saleable, useMarkUpPrice: false)
        {

        }
    }
}
