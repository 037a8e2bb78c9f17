/*
 * Reads colors from the current DevExpress skin and chooses which skin the application uses. Each
 * color getter looks up the skin from the given form's or user control's LookAndFeel. It then
 * either translates a system color or reads the form-caption element through that skin, and some
 * getters pass the result on to Colorx helpers. SetSkinName enables form skins, registers the
 * bonus skins and applies the default name from Settings.Theme. The holiday, season and random
 * methods only replace SkinName, and they return true when they set one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Skins;


namespace QUAMERA.HMES.DevExpressx
{
    internal static class Skin
    {
        /// <summary>
        /// The XtraForm and XtraUserControl overloads have the same bodies. Taking the skin from
        /// the control's own LookAndFeel means a per-control skin setting is used instead of the
        /// global default.
        /// </summary>
        public static Color GetSkinActiveBorderColor(XtraForm xtraForm)
        {
            return FormSkins.GetSkin(xtraForm.LookAndFeel).TranslateColor(SystemColors.ActiveBorder);
        }

        public static Color GetSkinActiveBorderColor(XtraUserControl xtraUserControl)
        {
            return FormSkins.GetSkin(xtraUserControl.LookAndFeel).TranslateColor(SystemColors.ActiveBorder);
        }

        public static Color GetSkinControlColor(XtraForm xtraForm)
        {
            return FormSkins.GetSkin(xtraForm.LookAndFeel).TranslateColor(SystemColors.Control);
        }

        public static Color GetSkinControlColor(XtraUserControl xtraUserControl)
        {
            return FormSkins.GetSkin(xtraUserControl.LookAndFeel).TranslateColor(SystemColors.Control);
        }

        public static Color GetSkinControlTextBlueColor(XtraForm xtraForm)
        {
            // The translated ControlText color goes to Colorx.Tint with the fixed arguments -15,
            // 15, 63, so the result follows the skin's text color rather than being a fixed color.
            return Colorx.Tint(FormSkins.GetSkin(xtraForm.LookAndFeel).TranslateColor(SystemColors.ControlText), -15, 15, 63);
        }

        public static Color GetSkinControlTextBlueColor(XtraUserControl xtraUserControl)
        {
            return Colorx.Tint(FormSkins.GetSkin(xtraUserControl.LookAndFeel).TranslateColor(SystemColors.ControlText), -15, 15, 63);
        }

        public static Color GetSkinControlTextColor(XtraForm xtraForm)
        {
            return FormSkins.GetSkin(xtraForm.LookAndFeel).TranslateColor(SystemColors.ControlText);
        }

        public static Color GetSkinControlTextColor(XtraUserControl xtraUserControl)
        {
            return FormSkins.GetSkin(xtraUserControl.LookAndFeel).TranslateColor(SystemColors.ControlText);
        }

        public static Color GetSkinControlTextMidColor(XtraForm xtraForm)
        {
            DevExpress.Skins.Skin oSkin = FormSkins.GetSkin(xtraForm.LookAndFeel);
            // Both inputs come from one skin lookup, so the background and text colors passed to
            // Colorx.Mid always belong to the same skin.
            return Colorx.Mid(oSkin.TranslateColor(SystemColors.Control), oSkin.TranslateColor(SystemColors.ControlText));
        }

        public static Color GetSkinControlTextMidColor(XtraUserControl xtraUserControl)
        {
            DevExpress.Skins.Skin oSkin = FormSkins.GetSkin(xtraUserControl.LookAndFeel);
            return Colorx.Mid(oSkin.TranslateColor(SystemColors.Control), oSkin.TranslateColor(SystemColors.ControlText));
        }

        public static Color GetSkinFormCaptionColor(XtraForm xtraForm)
        {
            // Reads the fore color of the skin's form-caption element directly rather than
            // translating a system color, so it can differ from ControlText.
            return FormSkins.GetSkin(xtraForm.LookAndFeel)[FormSkins.SkinFormCaption].Color.GetForeColor();
        }

        public static Color GetSkinFormCaptionColor(XtraUserControl xtraUserControl)
        {
            return FormSkins.GetSkin(xtraUserControl.LookAndFeel)[FormSkins.SkinFormCaption].Color.GetForeColor();
        }

        public static Color GetSkinFormCaptionComplimentaryColor(XtraForm xtraForm)
        {
            return Colorx.GetComplimentaryColor(FormSkins.GetSkin(xtraForm.LookAndFeel)[FormSkins.SkinFormCaption].Color.GetForeColor());
        }

        public static Color GetSkinFormCaptionComplimentaryColor(XtraUserControl xtraUserControl)
        {
            return Colorx.GetComplimentaryColor(FormSkins.GetSkin(xtraUserControl.LookAndFeel)[FormSkins.SkinFormCaption].Color.GetForeColor());
        }

        public static Color GetSkinHighlightColor(XtraForm xtraForm)
        {
            return FormSkins.GetSkin(xtraForm.LookAndFeel).TranslateColor(SystemColors.Highlight);
        }

        public static Color GetSkinHighlightColor(XtraUserControl xtraUserControl)
        {
            return FormSkins.GetSkin(xtraUserControl.LookAndFeel).TranslateColor(SystemColors.Highlight);
        }

        public static Color GetSkinHighlightTextColor(XtraForm xtraForm)
        {
            return FormSkins.GetSkin(xtraForm.LookAndFeel).TranslateColor(SystemColors.HighlightText);
        }

        public static Color GetSkinHighlightTextColor(XtraUserControl xtraUserControl)
        {
            return FormSkins.GetSkin(xtraUserControl.LookAndFeel).TranslateColor(SystemColors.HighlightText);
        }

        public static void SetSkinName()
        {
            // Skinning is set up first: form skins are enabled and bonus skins registered before
            // the style and name are applied. This way Settings.Theme.DEFAULT_SKINNAME can name a
            // registered bonus skin.
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseDefaultLookAndFeel = true;
            DevExpress.LookAndFeel.UserLookAndFeel.Default.UseWindowsXPTheme = false; // otherwise, override theme and skin in browser forms
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = Settings.Theme.DEFAULT_SKINNAME;
        }

        /// <summary>
        /// Matches today's local date against fixed days and sets a themed skin name. On other days
        /// it returns false and leaves the skin unchanged, so callers can fall back to another
        /// choice.
        /// </summary>
        public static bool SetSkinAutoHoliday()
        {
            // special holidays
            DateTime dtTimeNow = DateTime.Today;
            int iMonth = dtTimeNow.Month;
            int iDay = dtTimeNow.Day;

            if (iMonth == 2 && iDay == 14)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Valentine";
                return true;
            }

            if (iMonth == 10 && iDay == 31)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Pumpkin";
                return true;
            }

            // Covers December 21 to 25 inclusive. For example, December 24 matches, while December
            // 26 falls through to false.
            if (iMonth == 12 && iDay >= 21 && iDay <= 25)
            {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Xmas 2008 Blue";
                return true;
            }
            return false;
        }

        public static bool SetSkinAutoSeason()
        {
            // by seasons
            DateTime dtTimeNow = DateTime.Today;
            var iMonth = dtTimeNow.Month;

            // Every month from 1 to 12 has a case, grouped three at a time starting with March, so
            // a skin is set on any date. December falls in with January and February.
            switch (iMonth)
            {
                case 3:
                case 4:
                case 5:
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Springtime";
                    return true;

                case 6:
                case 7:
                case 8:
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Summer 2008";
                    return true;

                case 9:
                case 10:
                case 11:
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Coffee";
                    return true;

                case 1:
                case 2:
                case 12:
                    DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = "Xmas 2008 Blue";
                    return true;
            }
            return false;
        }

        public static bool SetSkinRandomize()
        {
            // by random
            List<string> oNames = new List<string>();

            // Collects the names of the skins registered with the skin manager at call time. Bonus
            // skins are included only if they were registered earlier, for example by SetSkinName.
            foreach (DevExpress.Skins.SkinContainer oSkinContainer in DevExpress.Skins.SkinManager.Default.Skins)
            {
                oNames.Add(oSkinContainer.SkinName);
            }

            // Sorting fixes the list order before indexing. Next(0, Count) excludes Count, so with
            // 30 names the index runs from 0 to 29.
            oNames.Sort();
            
            Random random = new Random();
            int iRandomNumber = random.Next(0, oNames.Count);

            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = oNames[iRandomNumber];
            return true;
        }
    }
}
