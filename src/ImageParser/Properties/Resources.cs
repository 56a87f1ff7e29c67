namespace ImageParser.Properties
{
    /// <summary>
    /// The program's resources. It has none yet; the class gives the namespace that MainForm uses.
    /// </summary>
    internal static class Resources
    {
    }
}
