namespace Muukebox.Properties
{
    // Properties/Resources.resx のアイコン (トレイの再生中/停止中)
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan = new global::System.Resources.ResourceManager("Muukebox.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Icon PlayIcon
        {
            get { return (System.Drawing.Icon)resourceMan.GetObject("PlayIcon"); }
        }

        internal static System.Drawing.Icon StopIcon
        {
            get { return (System.Drawing.Icon)resourceMan.GetObject("StopIcon"); }
        }
    }
}
