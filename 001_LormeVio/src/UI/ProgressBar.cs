/*
 * Shows a modal loading overlay drawn with Unity's immediate-mode GUI. Show creates a named
 * GameObject carrying this component, and Hide finds that object by the same name and destroys it.
 * While the object exists, OnGUI paints, in order, a full-screen box, a centred white panel, a
 * rotating spinner image and the message text. The panel rectangle is recentred on each call, and
 * the spinner and text rectangles are taken from it, so the panel has to be drawn first.
 */
using System;
using UnityEngine;

namespace LormeVio.UI
{
    public class ProgressBar : MonoBehaviour
    {
        /// <summary>
        /// Both Show and Hide look the overlay up by this name, and Show does nothing while such an
        /// object exists, so a second Show keeps the first message.
        /// </summary>
        private static readonly string ProgressBarName = "LormeVio.UI.ProgressBar";

        private static readonly Texture2D BackgroundTexture = Texture2D.whiteTexture;
        private static readonly GUIStyle TextureStyle = new GUIStyle() {
            normal = new GUIStyleState(){
                background = BackgroundTexture,
            },
        };
        /// <summary>
        /// Scales every pixel size below, so the panel is 320 by 200 and the message font is 28.
        /// </summary>
        private static readonly float SizeScale = 2.0f;

        private Rect loaderRect = new Rect(0f, 0f, 160 * SizeScale, 100 * SizeScale);
        private Texture2D spinner;

        private float angle = 1.0f;
        // An angular speed measured in degrees per second
        private readonly float degreesPerSec = 120.0f;

        private string message;

        public static void Show(String message)
        {
            if (GameObject.Find(ProgressBarName) == null)
            {
                var go = new GameObject(ProgressBarName);
                var pb = go.AddComponent<ProgressBar>();
                pb.Init(message);
            }
        }

        public static void Hide()
        {
            Destroy(GameObject.Find(ProgressBarName));
        }

        private void Init(string message)
        {
            this.message = message;
        }

        void OnGUI()
        {
            DrawfullScreenBox();
            DrawLoaderBox();
            DrawSpinner();
            DrawText();
        }

        private void DrawfullScreenBox()
        {
            GUI.Box(new Rect(0, 0, Screen.width, Screen.height), GUIContent.none);
        }

        private void DrawLoaderBox()
        {
            // White leaves the white background texture untinted, and the previous colour is
            // restored so later GUI drawing is unaffected.
            var originalColor = GUI.color;
            GUI.color = Color.white;
            // The panel is recentred on each call: on a 1920-wide screen x = 960 - 160 = 800, and
            // the int cast snaps it to whole pixels.
            loaderRect.x = (int)(Screen.width * 0.5f - loaderRect.width * 0.5f);
            loaderRect.y = (int)(Screen.height * 0.5f - loaderRect.height * 0.5f);
            GUI.Box(loaderRect, GUIContent.none, TextureStyle);
            GUI.color = originalColor;
        }

        private void DrawSpinner()
        {
            // The spinner box is inset 32 from the panel's left, top and right and is 84 high,
            // which gives a 256 by 84 area at the top of the panel.
            var iconRect = loaderRect;
            iconRect.x += 16 * SizeScale;
            iconRect.y += 16 * SizeScale;
            iconRect.width -= 32 * SizeScale;
            iconRect.height = 42 * SizeScale;

            // Loaded on the first draw and kept in the field after that.
            if (spinner == null)
            {
                spinner = Resources.Load<Texture2D>("img_spinner");
            }

            Vector2 pivot = new Vector2(iconRect.x + iconRect.width / 2.0f, iconRect.y + iconRect.height / 2.0f);
            Matrix4x4 oldMatrix = GUI.matrix;
            // The angle grows by degreesPerSec times the frame time on each call, and
            // RotateAroundPivot alters GUI.matrix, which is why the old matrix is saved first.
            angle += degreesPerSec * Time.deltaTime;
            GUIUtility.RotateAroundPivot(angle, pivot);
            GUI.DrawTexture(iconRect, spinner, ScaleMode.ScaleToFit);
            // Restore the GUI's matrix to what it was previously.
            GUI.matrix = oldMatrix;
        }

        private void DrawText()
        {
            // The text area is the panel inset 32 on every side (256 by 136). Lower-centre
            // alignment puts the label at its bottom edge, below the spinner box, which ends 116
            // into the panel.
            var textRect = loaderRect;
            textRect.x += 16 * SizeScale;
            textRect.y += 16 * SizeScale;
            textRect.width -= 32 * SizeScale;
            textRect.height -= 32 * SizeScale;

            var originalColor = GUI.color;
            GUI.color = Color.blue;
            var symbolFontStyle = new GUIStyle(GUI.skin.label);
            symbolFontStyle.fontSize = (int)(14 * SizeScale);
            symbolFontStyle.fontStyle = FontStyle.Bold;
            symbolFontStyle.normal.textColor = new Color(0f, 0f, 0f, 0.54f);
            symbolFontStyle.alignment = TextAnchor.LowerCenter;

            GUI.Label(textRect, message, symbolFontStyle);
            GUI.color = originalColor;
        }
    }
}
