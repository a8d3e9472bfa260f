// Stands in for DotNetBar's SuperTooltip (DevComponents.DotNetBar): shows a control's header and body text in a
// plain ToolTip.
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText;
            FooterText = footerText;
            BodyText = bodyText;
        }

        public string HeaderText { get; set; }
        public string BodyText { get; set; }
        public string FooterText { get; set; }
    }

    public class SuperTooltip : Component
    {
        readonly ToolTip tip = new ToolTip();

        /// <summary>Shows the info's texts, one per line, over the control; null removes the tooltip.</summary>
        public void SetSuperTooltip(Component component, SuperTooltipInfo info)
        {
            if (component is Control control)
                tip.SetToolTip(control, info == null ? null
                    : string.Join("\n", new[] { info.HeaderText, info.BodyText, info.FooterText }.Where(t => !string.IsNullOrEmpty(t))));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
