namespace DH_LED_Player.Properties
{
    //强类型资源类，用于查找本地化的字符串和图片等
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("DH_LED_Player.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap _00_01_
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_00_01_"))); }
        }

        internal static System.Drawing.Bitmap _01_29_
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_01_29_"))); }
        }

        internal static System.Drawing.Bitmap _01_34_
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_01_34_"))); }
        }

        internal static System.Drawing.Bitmap _14_10_
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_14_10_"))); }
        }

        internal static System.Drawing.Bitmap _22_10_
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_22_10_"))); }
        }

        internal static System.Drawing.Bitmap _23_19_
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_23_19_"))); }
        }

        internal static System.Drawing.Bitmap bj1
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("bj1"))); }
        }
    }
}
