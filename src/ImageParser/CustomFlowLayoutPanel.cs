namespace ImageParser
{
    using System.Windows.Forms;

    /// <summary>
    /// The flow panel of the sprite list, which holds one record a sprite.
    /// </summary>
    public class CustomFlowLayoutPanel : FlowLayoutPanel
    {
    }
}
