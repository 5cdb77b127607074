/*
 * Toggles a custom aiming reticle with a configurable key: settings are read once from an INI file
 * at construction, the key handler flips a shared flag, and each tick, while that flag is set, the
 * game's reticle is hidden and, while the player aims, an image is drawn in its place.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GTA;

namespace CustomReticle
{
    public partial class Main : Script
    {
        private bool IsCustomReticle;
        private ScriptSettings IniFile;
        private Keys CustomReticleToggleKey;
        /// <summary>
        /// Offsets shift the image from its base point (611, 330); scales set its pixel size, 56 by
        /// 56 when the INI leaves them out.
        /// </summary>
        private int OffsetX, OffsetY, ScaleX, ScaleY;

        public Main()
        {
            IsCustomReticle = false;
            IniFile = ScriptSettings.Load(@"scripts\CustomReticle.ini");
            CustomReticleToggleKey = IniFile.GetValue<Keys>("Keys", "ToggleCustomReticle", Keys.J);
            OffsetX = IniFile.GetValue<int>("Settings", "OffsetX", 0);
            OffsetY = IniFile.GetValue<int>("Settings", "OffsetY", 0);
            ScaleX = IniFile.GetValue<int>("Settings", "ScaleX", 56);
            ScaleY = IniFile.GetValue<int>("Settings", "ScaleY", 56);

            Tick += OnTick;
            KeyDown += OnKeyDown;
        }

        private void OnTick(object sender, EventArgs e)
        {
            if (IsCustomReticle)
            {
                // Hiding lasts only this frame, so it is repeated on every tick while enabled.
                UI.HideHudComponentThisFrame(HudComponent.Reticle);

                if(Game.Player.IsAiming)
                {
                    // With OffsetX 10 and OffsetY -5 the image is drawn at (621, 325).
                    UI.DrawTexture("scripts/CustomReticle.png", 0, 0, 50, new Point(611 + OffsetX, 330 + OffsetY), new Size(ScaleX, ScaleY));
                }
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than the configured one match neither branch and change nothing.
            if(e.KeyCode == CustomReticleToggleKey && IsCustomReticle == false)
            {
                UI.ShowSubtitle("Custom Reticle ~g~enabled.", 2000);
                IsCustomReticle = true;
            }
            else if(e.KeyCode == CustomReticleToggleKey && IsCustomReticle == true)
            {
                UI.ShowSubtitle("Custom Reticle ~r~disabled.", 2000);
                IsCustomReticle = false;
            }
        }
    }
}
