/*
 * Holds the launcher's fixed palette as static read-only colours, built once and never reassigned:
 * near-black surfaces, stepped greys for grid, lines, edges and text, a green accent with hover
 * and dark variants, plus amber, red and button shades. FromArgb with three components makes every
 * colour fully opaque.
 */
using System.Drawing;

namespace ObrelioEmuLauncher
{
    // Launcher colour palette.
    internal static class Theme
    {
        /// <summary>
        /// Window, Panel and Hero differ by only a few levels, so the surfaces stand apart only
        /// slightly.
        /// </summary>
        public static readonly Color Window = Color.FromArgb(13, 13, 12);        // #0D0D0C
        public static readonly Color Panel = Color.FromArgb(16, 16, 15);         // #10100F
        public static readonly Color Hero = Color.FromArgb(10, 10, 9);           // #0A0A09
        public static readonly Color Grid = Color.FromArgb(22, 22, 20);          // #161614
        public static readonly Color Line = Color.FromArgb(38, 38, 35);          // #262623
        public static readonly Color Edge = Color.FromArgb(58, 58, 54);          // #3A3A36
        /// <summary>
        /// Text, Dim and Faint go from bright to muted for the text levels.
        /// </summary>
        public static readonly Color Text = Color.FromArgb(230, 227, 218);       // #E6E3DA
        public static readonly Color Dim = Color.FromArgb(138, 135, 127);        // #8A877F
        public static readonly Color Faint = Color.FromArgb(84, 83, 78);         // #54534E
        /// <summary>
        /// GreenHover is the lighter step of Green, and GreenDark is a near-black green.
        /// </summary>
        public static readonly Color Green = Color.FromArgb(165, 209, 108);      // #A5D16C
        public static readonly Color GreenHover = Color.FromArgb(184, 224, 130); // #B8E082
        public static readonly Color GreenDark = Color.FromArgb(16, 20, 10);     // #10140A
        public static readonly Color Amber = Color.FromArgb(226, 178, 60);       // #E2B23C
        public static readonly Color Red = Color.FromArgb(224, 92, 80);          // #E05C50
        /// <summary>
        /// ButtonHover is ten levels lighter than Button on each channel.
        /// </summary>
        public static readonly Color Button = Color.FromArgb(21, 21, 19);        // #151513
        public static readonly Color ButtonHover = Color.FromArgb(31, 31, 28);   // #1F1F1C
    }
}
