/*
 * Extends the library's preset button. Once its template is applied, it finds the template part
 * named btn and handles that button's clicks; the click handler tries to parse the IPAddr property
 * as an IP address.
 */
using System.Net;
using System.Windows;
using System.Windows.Controls;

namespace UserRun.GFigure
{
    public class UserPresetButton : cOpen.GFigure.Controls.UserPresetButton
    {
        Button btn;
        public UserPresetButton()
            : base()
        {
        }

        public UserPresetButton(cOpen.GFigure.Drawing drawing)
            : base(drawing)
        {
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The template must contain a Button named btn; otherwise the as-cast yields null and
            // subscribing on the next line throws.
            btn = this.GetTemplateChild("btn") as Button;
            btn.Click+=new RoutedEventHandler(btn_Click);
        }

        void btn_Click(object sender, RoutedEventArgs e) {
            IPAddress ip=IPAddress.None;
            if (IPAddress.TryParse(IPAddr, out ip)) {
            }
        }
    }
}
