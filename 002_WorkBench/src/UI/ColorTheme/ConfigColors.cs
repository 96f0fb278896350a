/*
 * Fixed colours for the configuration pages' apply footers, as light background tints paired with
 * stronger text colours by name suffix (Overview, Ports, Channels and so on), plus the grey used
 * for underlines.
 */
using System.Drawing;


namespace WorkBench.UI.ColorTheme
{
    public static class ConfigColors
    {
        /// <summary>
        /// Not readonly, unlike the footer colours, so code can reassign it at runtime and change
        /// every later use.
        /// </summary>
        public static Color clrUnderlines = Color.FromArgb(192, 192, 192); //underlines are grey all throughout the program
        
        // online 
        public static readonly Color clrApplyFooter_Overview    = Color.FromArgb(255, 223, 191); //Orange 16% lighter;
        public static readonly Color clrApplyFooter_Ports       = Color.FromArgb(255, 191, 191); //Red 16% lighter;
        public static readonly Color clrApplyFooter_Channels    = Color.FromArgb(229, 200, 222); //Magenta 16% lighter;
        public static readonly Color clrApplyFooter_DI          = Color.FromArgb(199, 205, 235); //Blue 16% lighter;
        public static readonly Color clrApplyFooter_Tot         = Color.FromArgb(195, 215, 229); //Cyan 16% lighter;
        public static readonly Color clrApplyFooter_Retrans     = Color.FromArgb(202, 230, 200); //Green 16% lighter;
        public static readonly Color clrApplyFooter_Setpoints   = Color.FromArgb(207, 235, 176); //Green 16% lighter;
        public static readonly Color clrApplyFooter_Relays      = Color.FromArgb(204, 239, 232); //Teal 16% lighter;
        public static readonly Color clrApplyFooter_Logging     = Color.FromArgb(229, 211, 189); //Brown 16% lighter;
        
        // offline // 16% lighter
        public static readonly Color clrApplyFooter_InstalledPlugin = Color.FromArgb(227, 227, 227); 
        /// <summary>
        /// The plugin pages take a neutral grey tint for installed plugins and a green tint for
        /// managing them.
        /// </summary>
        public static readonly Color clrApplyFooter_ManagePlugins   = Color.FromArgb(220, 255, 213); 
        
        
        /// <summary>
        /// Text colours follow, one for each footer tint above. Overview pairs text (255, 126, 0)
        /// with footer (255, 223, 191), and any new page needs both entries.
        /// </summary>
        public static readonly Color clrApplyText_Overview    = Color.FromArgb(255, 126, 0);
        public static readonly Color clrApplyText_Ports       = Color.FromArgb(242, 0, 0);
        public static readonly Color clrApplyText_Channels    = Color.FromArgb(158, 0, 119);
        public static readonly Color clrApplyText_DI          = Color.FromArgb(47, 70, 186);
        public static readonly Color clrApplyText_Tot         = Color.FromArgb(0, 125, 214);
        public static readonly Color clrApplyText_Retrans     = Color.FromArgb(50, 168, 42);
        public static readonly Color clrApplyText_Setpoints   = Color.FromArgb(106, 199, 0);
        public static readonly Color clrApplyText_Relays      = Color.FromArgb(0, 115, 92);
        public static readonly Color clrApplyText_Logging     = Color.FromArgb(168, 99, 20);
        
        /// <summary>
        /// Text colours for the two plugin pages, matching the grey and green footers above.
        /// </summary>
        public static readonly Color clrApplyText_InstalledPlugin = Color.FromArgb(108, 108, 108);
        public static readonly Color clrApplyText_ManagePlugins   = Color.FromArgb(41, 164, 54);

    }
}
