/*
 * Handles mouse panning, wheel zoom and painting for three preview picture boxes. Each box draws
 * its bitmap at an offset point held in movingPoint1, 2 or 3. A mouse-down stores the grab point
 * relative to that offset. Mouse-moves turn the grab point back into a new offset, clamped so the
 * square bitmap keeps covering the box, and every change invalidates the box so its Paint handler
 * redraws the bitmap there. The second and third boxes also zoom: the wheel resizes the control
 * and its bitmap and raises a resize flag, and a later click rebuilds the image. Nothing moves or
 * is drawn while AGN_valide is false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuareLor;
using SharpKml.Dom;
using SharpKml.Engine;


namespace IxvaRex
{
    public partial class Form_principale : Form
    {
        #region Preview avant conversion, pictureb1
        private void pictB_preview_avant_MouseDown(object sender, MouseEventArgs e)
        {
            panning1 = true;
            // Storing the cursor's distance from the current offset makes the image follow the
            // cursor without jumping: with the offset at (-100,-50) and a press at (200,150),
            // startingPoint1 is (300,200).
            startingPoint1 = new Point(e.Location.X - movingPoint1.X, e.Location.Y - movingPoint1.Y);
        }

        private void pictB_preview_avant_MouseUp(object sender, MouseEventArgs e)
        {
            panning1 = false;
        }

        private void pictB_preview_avant_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves the image only during a drag started by MouseDown and only while an AGN is
            // loaded.
            if (panning1 == false || AGN_valide==false) return;

            int pos_x = e.Location.X - startingPoint1.X;
            int pos_y = e.Location.Y - startingPoint1.Y;

            // The offset must stay between largeur_Pictb1 - resolution_Pictb1 and 0 so no edge of
            // the bitmap enters the view: a 600 px box showing a 1200 px image allows -600..0. The
            // vertical bound also uses the width, so box and image are treated as square. If the
            // image is smaller than the box, x_min is above 0 and the two clamps below leave the
            // offset at 0.
            int x_min = largeur_Pictb1 - resolution_Pictb1;
            int x_max = 0;

            int y_min = largeur_Pictb1 - resolution_Pictb1;
            int y_max = 0;

            if (pos_x < x_min) pos_x = x_min;
            if (pos_x > x_max) pos_x = x_max;

            if (pos_y < y_min) pos_y = y_min;
            if (pos_y > y_max) pos_y = y_max;

            movingPoint1 = new Point(pos_x, pos_y);

            // old_centre1 is kept equal to the latest offset.
            old_centre1 = movingPoint1;
            pictB_preview_avant.Invalidate();
        }

        private void pictB_preview_avant_MouseEnter(object sender, EventArgs e)
        {
            pictB_preview_in1 = true;
            pictB_preview_avant.Focus();
        }

        private void pictB_preview_avant_MouseLeave(object sender, EventArgs e)
        {
            pictB_preview_in1 = false;
        }


        private void pictB_preview_avant_Paint(object sender, PaintEventArgs e)
        {
            // Returns before clearing, so while no AGN is valid the box is not repainted at all.
            if (AGN_valide == false) return;
            e.Graphics.Clear(Color.White);
            if (bmp_picb1 != null && AGN_valide==true)
            {
                // The bitmap's top-left corner goes at the offset, which is zero or negative, so
                // panning shows different parts of it.
                e.Graphics.DrawImage(bmp_picb1, movingPoint1);
            }
        }
        #endregion

        #region Preview pendant conversion, pictureb2
        private void pictB_preview_finale_MouseWheel(object sender, MouseEventArgs e)
        {
            // Zoom only reacts while the cursor is over the box, as recorded by MouseEnter and
            // MouseLeave.
            if (e.Delta!=0 && pictB_preview_in2==true && AGN_valide==true)
            {
                if (e.Delta < 0)
                {
                    // The 606 px floor is tested before shrinking, so the last step can end below
                    // it. Each step changes the size by Delta/1000 of the current size in integer
                    // math: a 1000 px box with Delta -120 becomes 880 px.
                    if (pictB_preview_finale.Width < 606) return;
                    pictB_preview_finale.Width += Convert.ToInt32(pictB_preview_finale.Width * e.Delta / 1000);
                    pictB_preview_finale.Height += Convert.ToInt32(pictB_preview_finale.Height * e.Delta / 1000);
                    // Shifts the offset by half the size change, computed from the width already
                    // updated, to keep the view centred: 880*-120/1000 is -105, halved to -52, so
                    // X and Y each grow by 52. The Y shift also uses Width, relying on a square
                    // box.
                    movingPoint2 = new Point(movingPoint2.X - (Convert.ToInt32(pictB_preview_finale.Width * e.Delta / 1000 / 2)), movingPoint2.Y - (Convert.ToInt32(pictB_preview_finale.Width * e.Delta / 1000 / 2)));
                   
                }
                else
                {
                    // Growth stops once the width exceeds 6060 px. As with the floor, the test
                    // comes before the change, so one step can pass the limit.
                    if (pictB_preview_finale.Width > 6060) return;
                    pictB_preview_finale.Width += Convert.ToInt32(pictB_preview_finale.Width * e.Delta / 1000);
                    pictB_preview_finale.Height += Convert.ToInt32(pictB_preview_finale.Height * e.Delta / 1000);
                    // Besides the half-growth shift, the offset also moves by the cursor's
                    // distance from the box centre (largeur_Pictb2/2), which pulls the point under
                    // the cursor toward the middle.
                    movingPoint2 = new Point(movingPoint2.X - (e.Location.X - largeur_Pictb2 / 2) - (Convert.ToInt32(pictB_preview_finale.Width * e.Delta / 1000 / 2)), movingPoint2.Y - (e.Location.Y - largeur_Pictb2/2) - (Convert.ToInt32(pictB_preview_finale.Width * e.Delta / 1000 / 2)));
                }
                // on met a jour la resolution
                resolution_Pictb2 = pictB_preview_finale.Width;

                // Uses the same clamp as panning but with the new resolution, so zooming out
                // cannot leave an empty strip at an edge.
                int x_min = largeur_Pictb2 - resolution_Pictb2;
                int x_max = 0;

                int y_min = largeur_Pictb2 - resolution_Pictb2;
                int y_max = 0;

                if (movingPoint2.X < x_min) movingPoint2.X = x_min;
                if (movingPoint2.X > x_max) movingPoint2.X = x_max;

                if (movingPoint2.Y < y_min) movingPoint2.Y = y_min;
                if (movingPoint2.Y > y_max) movingPoint2.Y = y_max;

                old_centre2 = movingPoint2;

                // Rescales the current bitmap at once for immediate feedback. resize2 records that
                // the view was zoomed since the last rebuild.
                bmp_picb2 = ResizeBitmap(bmp_picb2, resolution_Pictb2, resolution_Pictb2);

                resize2 = true;

                pictB_preview_finale.Invalidate();
            }
        }

        private void pictB_preview_finale_Click(object sender, EventArgs e)
        {
            // Rebuilds only after a zoom. Clearing the flag makes further clicks do nothing until
            // the next wheel move.
            if (resize2 == true && AGN_valide==true)
            {
                Affichage_mini_picture_AGN(pictB_preview_finale,AGN_Poly_en_cours1, true, true, true, true, true, true);
                pictB_preview_finale.Invalidate();
                resize2 = false;
            }
        }

        private void pictB_preview_finale_MouseDown(object sender, MouseEventArgs e)
        {
            panning2 = true;
            // Uses the same grab-point logic as the first box.
            startingPoint2 = new Point(e.Location.X - movingPoint2.X, e.Location.Y - movingPoint2.Y);
        }

        private void pictB_preview_finale_MouseUp(object sender, MouseEventArgs e)
        {
            panning2 = false;
        }

        private void pictB_preview_finale_MouseMove(object sender, MouseEventArgs e)
        {
            if (panning2 == false || AGN_valide==false) return;

            int pos_x = e.Location.X - startingPoint2.X;
            int pos_y = e.Location.Y - startingPoint2.Y;

            int x_min = largeur_Pictb2 - resolution_Pictb2;
            int x_max = 0;

            int y_min = largeur_Pictb2 - resolution_Pictb2;
            int y_max = 0;

            if (pos_x < x_min) pos_x = x_min;
            if (pos_x > x_max) pos_x = x_max;

            if (pos_y < y_min) pos_y = y_min;
            if (pos_y > y_max) pos_y = y_max;

            movingPoint2 = new Point(pos_x, pos_y);

            old_centre2 = movingPoint2;
            pictB_preview_finale.Invalidate();
        }

        private void pictB_preview_finale_MouseEnter(object sender, EventArgs e)
        {
            pictB_preview_in2 = true;
            // Taking focus on entry lets the box receive wheel messages, which go to the focused
            // control.
            pictB_preview_finale.Focus();
        }

        private void pictB_preview_finale_MouseLeave(object sender, EventArgs e)
        {
            pictB_preview_in2 = false;
        }

        private void pictB_preview_finale_Paint(object sender, PaintEventArgs e)
        {
            if (AGN_valide == false) return;
            e.Graphics.Clear(Color.White);
            if (bmp_picb2 != null && AGN_valide==true)
            {
                e.Graphics.DrawImage(bmp_picb2, movingPoint2);
            }
        }
        #endregion

        #region Preview mixage, pictureb3

        private void pictB_previewmixage_Click(object sender, EventArgs e)
        {
            if (resize3 == true && AGN_valide == true)
            {
                // Performs the same rebuild as the second box, but through
                // Affichage_mini_picture_AGN_frm with frm_Mixage.
                Affichage_mini_picture_AGN_frm(pictB_previewmixage, AGN_Poly_en_cours1, frm_Mixage);

                pictB_previewmixage.Invalidate();

                resize3 = false;
            }
        }

        /// <summary>
        /// Uses the same zoom steps, limits and centring as pictB_preview_finale_MouseWheel,
        /// applied to the mixing preview's fields ending in 3.
        /// </summary>
        private void pictB_previewmixage_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta != 0 && pictB_preview_in3 == true && AGN_valide == true)
            {
                if (e.Delta < 0)
                {
                    if (pictB_previewmixage.Width < 606) return;
                    pictB_previewmixage.Width += Convert.ToInt32(pictB_previewmixage.Width * e.Delta / 1000);
                    pictB_previewmixage.Height += Convert.ToInt32(pictB_previewmixage.Height * e.Delta / 1000);
                    movingPoint3 = new Point(movingPoint3.X - (Convert.ToInt32(pictB_previewmixage.Width * e.Delta / 1000 / 2)), movingPoint3.Y - (Convert.ToInt32(pictB_previewmixage.Width * e.Delta / 1000 / 2)));

                }
                else
                {
                    if (pictB_previewmixage.Width > 6060) return;
                    pictB_previewmixage.Width += Convert.ToInt32(pictB_previewmixage.Width * e.Delta / 1000);
                    pictB_previewmixage.Height += Convert.ToInt32(pictB_previewmixage.Height * e.Delta / 1000);
                    movingPoint3 = new Point(movingPoint3.X - (e.Location.X - largeur_Pictb3 / 2) - (Convert.ToInt32(pictB_previewmixage.Width * e.Delta / 1000 / 2)), movingPoint3.Y - (e.Location.Y - largeur_Pictb3 / 2) - (Convert.ToInt32(pictB_previewmixage.Width * e.Delta / 1000 / 2)));
                }
                // on met a jour la resolution
                resolution_Pictb3 = pictB_previewmixage.Width;

                int x_min = largeur_Pictb3 - resolution_Pictb3;
                int x_max = 0;

                int y_min = largeur_Pictb3 - resolution_Pictb3;
                int y_max = 0;

                if (movingPoint3.X < x_min) movingPoint3.X = x_min;
                if (movingPoint3.X > x_max) movingPoint3.X = x_max;

                if (movingPoint3.Y < y_min) movingPoint3.Y = y_min;
                if (movingPoint3.Y > y_max) movingPoint3.Y = y_max;

                old_centre3 = movingPoint3;

                bmp_picb3 = ResizeBitmap(bmp_picb3, resolution_Pictb3, resolution_Pictb3);

                resize3 = true;

                pictB_previewmixage.Invalidate();
            }
        }



        private void pictB_previewmixage_MouseDown(object sender, MouseEventArgs e)
        {
            panning3 = true;
            startingPoint3 = new Point(e.Location.X - movingPoint3.X, e.Location.Y - movingPoint3.Y);
        }

        private void pictB_previewmixage_MouseUp(object sender, MouseEventArgs e)
        {
            panning3 = false;
        }

        private void pictB_previewmixage_MouseEnter(object sender, EventArgs e)
        {
            pictB_preview_in3 = true;
            pictB_previewmixage.Focus();
        }

        private void pictB_previewmixage_MouseLeave(object sender, EventArgs e)
        {
            pictB_preview_in3 = false;
        }


        /// <summary>
        /// Uses the same clamped drag as the other boxes, bounded by largeur_Pictb3 and
        /// resolution_Pictb3.
        /// </summary>
        private void pictB_previewmixage_MouseMove(object sender, MouseEventArgs e)
        {
            if (panning3 == false || AGN_valide==false) return;

            int pos_x = e.Location.X - startingPoint3.X;
            int pos_y = e.Location.Y - startingPoint3.Y;

            int x_min = largeur_Pictb3 - resolution_Pictb3;
            int x_max = 0;

            int y_min = largeur_Pictb3 - resolution_Pictb3;
            int y_max = 0;

            if (pos_x < x_min) pos_x = x_min;
            if (pos_x > x_max) pos_x = x_max;

            if (pos_y < y_min) pos_y = y_min;
            if (pos_y > y_max) pos_y = y_max;

            movingPoint3 = new Point(pos_x, pos_y);

            old_centre3 = movingPoint3;
            pictB_previewmixage.Invalidate();
        }

        private void pictB_previewmixage_Paint(object sender, PaintEventArgs e)
        {
            if (AGN_valide == false) return;
            e.Graphics.Clear(Color.White);
            if (bmp_picb3 != null && AGN_valide==true)
            {
                e.Graphics.DrawImage(bmp_picb3, movingPoint3);
            }
        }
        #endregion
    }
}
