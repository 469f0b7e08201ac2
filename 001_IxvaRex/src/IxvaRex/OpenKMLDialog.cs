/*
 * Lets the user pick polygons from a KML or KMZ file and preview them before confirming. The
 * constructor loads each polygon's name and outer ring into Polys and lists the names in the
 * ListView. If there is exactly one polygon, it preselects it. Selection and checkbox events only
 * raise a flag. timer1 polls that flag and, once the selected count has held steady between ticks,
 * recomputes the shared bounding box in minmax and redraws the chosen outlines scaled to fit the
 * PictureBox. OK copies the chosen polygons into Polys_retour, which the caller reads after the
 * dialog closes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.IO.Compression;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using SharpKml.Engine;
using SharpKml.Dom;
using SharpKml.Base;

namespace IxvaRex
{
    public class OpenKMLDialog : Form
    {
        /// <summary>
        /// Every polygon read from the file, in document order; ListView item i and its hidden
        /// Index subitem refer to Polys.Poly_kml[i].
        /// </summary>
        public Zenreza.PolyKml.Poly_kml_group Polys;
        public string path_kml = "";
        /// <summary>
        /// Bounding box of the polygons currently drawn: element 0 holds the minimum latitude and
        /// longitude, element 1 the maximum. MAJ_affichage sets it before FillPictureBox reads it.
        /// </summary>
        private SharpKml.Dom.CoordinateCollection minmax;
        private Color coul = Color.DarkBlue;
        private Color fond = Color.WhiteSmoke;
        /// <summary>
        /// Outline colour is DarkBlue at alpha 95 out of 255, so overlapping edges show through
        /// each other.
        /// </summary>
        private Color alpha = Color.FromArgb(95, Color.DarkBlue);
        /// <summary>
        /// Set by selection and checkbox events and cleared by timer1_Tick when it redraws, so a
        /// burst of events leads to a single redraw.
        /// </summary>
        private bool multi_select_changed;
        /// <summary>
        /// Selection count seen at the previous tick; a change since then postpones the redraw by
        /// one tick.
        /// </summary>
        private int nb_select_old;
        private System.ComponentModel.IContainer components;
        private ListView listView1;
        private ColumnHeader index;
        private ColumnHeader Nom;
        private PictureBox pictureBox1;
        private CheckBox checkBox1;
        private Button btn_OK;
        private System.Windows.Forms.Timer timer1;
        private Button btn_cancel;
        /// <summary>
        /// Result handed back to the caller; it stays empty unless OK is clicked or the file holds
        /// exactly one polygon.
        /// </summary>
        public Zenreza.PolyKml.Poly_kml_group Polys_retour = new Zenreza.PolyKml.Poly_kml_group();


        public OpenKMLDialog(string kml_path)
        {

            InitializeComponent();
            // InitializeComponent must run first, because FillListView assigns items to Groups[0],
            // which is created there.
            Start(kml_path);
        }

        public void Start(string kml_path)
        {
            Polys = GetPolys_from_KML(kml_path);
            listView1.MultiSelect = true;

            FillListView(Polys, listView1);

            // With one polygon, it is selected and stored in Polys_retour at once, so even Cancel
            // returns it; with zero polygons the list simply stays empty.
            if (Polys.Poly_kml.Count == 1)
            {
                CloseWithOne();
            }
        }
        /// <summary>
        /// On sélectionne et retient le polygone s'il n'y a qu'un seul polygone.
        /// </summary>

        private void CloseWithOne()
        {

            listView1.Items[0].Selected = true;

            Polys_retour.Poly_kml.Add(Polys.Poly_kml[0]);

        }
        /// <summary>
        /// Remplir la ListView avec le nom des polygones.
        /// </summary>
        private void FillListView(Zenreza.PolyKml.Poly_kml_group Polys, ListView ListV)
        {
            // Item text is the placemark name and the second subitem the index; the Index column
            // has width 0, so the index is not visible.
            for (int i = 0; i < Polys.Poly_kml.Count; i++)
            {
                ListV.Items.Add(Polys.Poly_kml[i].Name);
                // Every item goes into the single "Select All" group built in InitializeComponent.
                ListV.Items[i].Group = ListV.Groups[0];
                ListV.Items[i].SubItems.Add(i.ToString());
            }
        }
        /// <summary>
        /// Remplir la PictureBox avec la représentation graphique de la liste de polygones.
        /// </summary>
        private void FillPictureBox(PictureBox PictB, List<int> list_index_list)
        {
            // Outlines are drawn on an off-screen bitmap cleared to the background colour, then
            // copied to the control in one step.
            Pen pen = new Pen(alpha, 1);
            Bitmap btmp = new Bitmap(pictureBox1.Width, pictureBox1.Height, PixelFormat.Format24bppRgb);
            Graphics gfx = Graphics.FromImage(btmp);
            gfx.Clear(fond);
            PointF[] pointfs;


            foreach (int index in list_index_list)
            {/// On construit un tableau de points pointfs représentant le polygone de sa Coord_Collect.
                // Each polygon is scaled against the shared minmax, so all selected outlines keep
                // their relative positions and sizes.
                pointfs = PointsForPictBox(Polys.Poly_kml[index].CoordCollect, pictureBox1, minmax);

                /// On dessine le polygone.
                gfx.DrawPolygon(pen, pointfs);

            }
            System.Drawing.Point loc = System.Drawing.Point.Empty;

            pictureBox1.CreateGraphics().DrawImage(btmp, loc);

        }
        /// <summary>
        /// Lecture du fichier.kmz ou du fichier.kml.
        /// </summary>
        private Zenreza.PolyKml.Poly_kml_group GetPolys_from_KML(string kml_path)
        {
            KmzFile kmz;
            KmlFile kml;
            Zenreza.PolyKml.Poly_kml_group pk_g = new Zenreza.PolyKml.Poly_kml_group();
            // The extension test ignores case, so ".KMZ" works too; any other extension yields an
            // empty group and therefore an empty list.
            if (System.IO.Path.GetExtension(kml_path).Equals(".kml", StringComparison.OrdinalIgnoreCase))
            {
                kml = KmlFile.Load(kml_path);
            }
            else
            {
                if (System.IO.Path.GetExtension(kml_path).Equals(".kmz", StringComparison.OrdinalIgnoreCase))
                {
                    // A KMZ is a zip archive; the KML document inside it is parsed the same way as
                    // a plain file.
                    kmz = KmzFile.Open(kml_path);
                    kml = KmlFile.LoadFromKmz(kmz);
                }
                else
                {
                    return pk_g;
                }
            }

            Zenreza.PolyKml.Poly_kml poly_k;
            SharpKml.Dom.Placemark pm;
            // Flatten walks the whole element tree, so polygons nested in folders or documents are
            // all found, in document order.
            foreach (var polygon in
                kml.Root.Flatten().OfType<SharpKml.Dom.Polygon>())
            {
                poly_k = new Zenreza.PolyKml.Poly_kml();
                try
                {
                    // Only the outer boundary is kept; inner rings are neither read nor drawn.
                    pm = (SharpKml.Dom.Placemark)polygon.Parent;
                    poly_k.Name = pm.Name;
                    poly_k.CoordCollect = polygon.OuterBoundary.LinearRing.Coordinates;
                    pk_g.Poly_kml.Add(poly_k);

                }
                catch
                {
                    // When the direct parent is not a Placemark, the cast throws and the
                    // grandparent is used instead, as when the polygon sits in a MultipleGeometry
                    // inside the placemark. Several polygons then share one name.
                    pm = (SharpKml.Dom.Placemark)polygon.Parent.Parent;
                    poly_k.Name = pm.Name;
                    poly_k.CoordCollect = polygon.OuterBoundary.LinearRing.Coordinates;
                    pk_g.Poly_kml.Add(poly_k);

                }


            }
            return pk_g;

        }

        // ## EVENTS #####################################################

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the flag is set here; the redraw waits for timer1_Tick, so dragging or
            // shift-clicking does not trigger a redraw for each intermediate change.
            multi_select_changed = true;
        }

        private List<int> GetListindex()
        {
            List<int> liste_index = new List<int>();


            // With Select Same Name checked, an unselected item is added when its text contains
            // the text of any selected item. Example: selecting "Zone A" also adds "Zone A 2" but
            // not "Zone B", while selecting "Zone A 2" does not add "Zone A". Indices come out in
            // list order, each at most once.
            if (checkBox1.Checked)    /// si CheckBox Select Same Name est cochée
            {
                for (int a = 0; a < listView1.Items.Count; a++)
                {

                    if (listView1.SelectedIndices.Contains(a))
                    {
                        liste_index.Add(a);
                    }
                    else
                    {

                        for (int i = 0; i < listView1.SelectedIndices.Count; i++)
                        {

                            if (listView1.Items[a].Text.Contains(listView1.SelectedItems[i].Text))
                            {

                                liste_index.Add(a);
                                break;

                            }

                        }

                    }
                }
            }
            else
            {
                // Otherwise the result is just the selected indices.
                for (int i = 0; i < listView1.SelectedIndices.Count; i++)
                {

                    liste_index.Add(listView1.SelectedIndices[i]);

                }
            }
            return liste_index;
        }


        private void MAJ_affichage()
        {
            // With nothing selected the box is cleared and minmax keeps its old value; this guard
            // also keeps Get_MinMax_group_index from reading an empty list.
            if (listView1.SelectedIndices.Count < 1)
            {
                pictureBox1.CreateGraphics().Clear(fond);

                return;
            }

            List<int> liste_index = GetListindex();
            minmax = Get_MinMax_group_index(Polys, liste_index);

            FillPictureBox(pictureBox1, liste_index);



        }

        /// <summary>
        /// Maps longitude to X and latitude to Y using one scale for both axes: the smaller of the
        /// two fits, times 0.9, with the result centred. Example: a 257 by 258 box with longitudes
        /// 2 to 4 and latitudes 48 to 49 gives a1 = 128.5, a2 = 258 and ratio = 115.65. The offsets
        /// are 12.85 and 71.175, so the point at lon 3, lat 48.5 lands at X 128.5, Y 129, the
        /// centre.
        /// </summary>
        private PointF[] PointsForPictBox(SharpKml.Dom.CoordinateCollection coordCollect, PictureBox pictB, SharpKml.Dom.CoordinateCollection minmax)
        {
            PointF[] pointf = new PointF[coordCollect.Count];
            int image_width = pictB.Width;
            int image_height = pictB.Height;
            CoordinateCollection minmax2;
            // When no bounding box is passed, the polygon is fitted to its own extent.
            if (minmax != null)
            {
                minmax2 = minmax;
            }
            else
            {
                minmax2 = Get_MinMax(coordCollect);
            }
            double width = (minmax2.ElementAt(1).Longitude - minmax2.ElementAt(0).Longitude);
            double height = (minmax2.ElementAt(1).Latitude - minmax2.ElementAt(0).Latitude);

            double a1 = image_width / width;
            // When all points share one longitude, width is 0 and a1 becomes positive infinity, so
            // a2 is chosen and the shape sits centred horizontally.
            double a2 = image_height / height;
            double ratio = 0;
            if (a1 < a2)
            {
                ratio = a1;
            }
            else
            {
                ratio = a2;
            }
            // The 0.9 factor leaves a margin of 5 percent of the limiting side at each edge.
            ratio *= 0.9;


            double corr_width = (image_width - (width * ratio)) / 2;
            double corr_height = (image_height - (height * ratio)) / 2;



            double min_Lat = minmax2.ElementAt(0).Latitude;
            double min_Lon = minmax2.ElementAt(0).Longitude;

            for (int i = 0; i < coordCollect.Count; i++)
            {

                pointf[i].X = (float)((coordCollect.ElementAt(i).Longitude - min_Lon) * ratio) + (float)corr_width;
                // Y is flipped because screen Y grows downward while latitude grows northward.
                pointf[i].Y = image_height - (float)((coordCollect.ElementAt(i).Latitude - min_Lat) * ratio) - (float)corr_height;
            }
            return pointf;
        }

        /// <summary>
        /// Identifier les bords extrêm de la liste des polygones.
        /// </summary>
        private CoordinateCollection Get_MinMax_group(Zenreza.PolyKml.Poly_kml_group poly_group)
        {
            SharpKml.Dom.CoordinateCollection minmax = new SharpKml.Dom.CoordinateCollection();


            double Lon_min = poly_group.Poly_kml[0].CoordCollect.ElementAt(0).Longitude;
            double Lon_max = poly_group.Poly_kml[0].CoordCollect.ElementAt(0).Longitude;
            double Lat_min = poly_group.Poly_kml[0].CoordCollect.ElementAt(0).Latitude;
            double Lat_max = poly_group.Poly_kml[0].CoordCollect.ElementAt(0).Latitude;

            for (int j = 0; j < poly_group.Poly_kml.Count; j++)
            {

                for (int i = 0; i < poly_group.Poly_kml[j].CoordCollect.Count; i++)
                {

                    if (poly_group.Poly_kml[j].CoordCollect.ElementAt(i).Longitude < Lon_min)
                    {
                        Lon_min = poly_group.Poly_kml[j].CoordCollect.ElementAt(i).Longitude;

                    }
                    if (poly_group.Poly_kml[j].CoordCollect.ElementAt(i).Longitude > Lon_max)
                    {
                        Lon_max = poly_group.Poly_kml[j].CoordCollect.ElementAt(i).Longitude;

                    }
                    if (poly_group.Poly_kml[j].CoordCollect.ElementAt(i).Latitude < Lat_min)
                    {
                        Lat_min = poly_group.Poly_kml[j].CoordCollect.ElementAt(i).Latitude;

                    }

                    if (poly_group.Poly_kml[j].CoordCollect.ElementAt(i).Latitude > Lat_max)
                    {
                        Lat_max = poly_group.Poly_kml[j].CoordCollect.ElementAt(i).Latitude;

                    }

                }

            }
            minmax.Add(new Vector(Lat_min, Lon_min));
            minmax.Add(new Vector(Lat_max, Lon_max));

            return minmax;
        }

        /// <summary>
        /// Identifier les bords extrêm de la liste des polygones pour ne traiter que la liste sélectionnée.
        /// </summary>
        private CoordinateCollection Get_MinMax_group_index(Zenreza.PolyKml.Poly_kml_group poly_group, List<int> list_index)
        {
            SharpKml.Dom.CoordinateCollection minmax = new SharpKml.Dom.CoordinateCollection();


            // Seeding with the first vertex of the first listed polygon requires list_index to be
            // non-empty and that polygon to have at least one vertex.
            double Lon_min = poly_group.Poly_kml[list_index[0]].CoordCollect.ElementAt(0).Longitude;
            double Lon_max = poly_group.Poly_kml[list_index[0]].CoordCollect.ElementAt(0).Longitude;
            double Lat_min = poly_group.Poly_kml[list_index[0]].CoordCollect.ElementAt(0).Latitude;
            double Lat_max = poly_group.Poly_kml[list_index[0]].CoordCollect.ElementAt(0).Latitude;

            for (int j = 0; j < list_index.Count; j++)
            {

                for (int i = 0; i < poly_group.Poly_kml[list_index[j]].CoordCollect.Count; i++)
                {

                    if (poly_group.Poly_kml[list_index[j]].CoordCollect.ElementAt(i).Longitude < Lon_min)
                    {
                        Lon_min = poly_group.Poly_kml[list_index[j]].CoordCollect.ElementAt(i).Longitude;

                    }
                    if (poly_group.Poly_kml[list_index[j]].CoordCollect.ElementAt(i).Longitude > Lon_max)
                    {
                        Lon_max = poly_group.Poly_kml[list_index[j]].CoordCollect.ElementAt(i).Longitude;

                    }
                    if (poly_group.Poly_kml[list_index[j]].CoordCollect.ElementAt(i).Latitude < Lat_min)
                    {
                        Lat_min = poly_group.Poly_kml[list_index[j]].CoordCollect.ElementAt(i).Latitude;

                    }

                    if (poly_group.Poly_kml[list_index[j]].CoordCollect.ElementAt(i).Latitude > Lat_max)
                    {
                        Lat_max = poly_group.Poly_kml[list_index[j]].CoordCollect.ElementAt(i).Latitude;

                    }

                }

            }
            // Vector takes latitude then longitude; PointsForPictBox reads element 0 as the
            // minimum corner and element 1 as the maximum.
            minmax.Add(new Vector(Lat_min, Lon_min));
            minmax.Add(new Vector(Lat_max, Lon_max));

            return minmax;
        }

        /// <summary>
        /// Identifier les bords extrêm d'un polygone.
        /// </summary>
        private CoordinateCollection Get_MinMax(CoordinateCollection coordCollect)
        {
            CoordinateCollection minmax = new CoordinateCollection();


            // Seeding with the first vertex requires a non-empty collection; the loop then checks
            // that vertex again, which changes nothing.
            double Lon_min = coordCollect.ElementAt(0).Longitude;
            double Lon_max = coordCollect.ElementAt(0).Longitude;
            double Lat_min = coordCollect.ElementAt(0).Latitude;
            double Lat_max = coordCollect.ElementAt(0).Latitude;

            for (int i = 0; i < coordCollect.Count; i++)
            {

                if (coordCollect.ElementAt(i).Longitude < Lon_min)
                {
                    Lon_min = coordCollect.ElementAt(i).Longitude;

                }
                if (coordCollect.ElementAt(i).Longitude > Lon_max)
                {
                    Lon_max = coordCollect.ElementAt(i).Longitude;

                }
                if (coordCollect.ElementAt(i).Latitude < Lat_min)
                {
                    Lat_min = coordCollect.ElementAt(i).Latitude;

                }

                if (coordCollect.ElementAt(i).Latitude > Lat_max)
                {
                    Lat_max = coordCollect.ElementAt(i).Latitude;

                }

            }
            minmax.Add(new Vector(Lat_min, Lon_min));
            minmax.Add(new Vector(Lat_max, Lon_max));

            return minmax;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

            // A changed count means the selection is still moving, so the count is recorded and
            // the redraw waits for a tick in which it holds still. Example: a shift-click raising
            // the count from 1 to 5 is drawn one tick later if the count stays at 5. Clicking a
            // different single item leaves the count unchanged and redraws on the next tick.
            if (nb_select_old != listView1.SelectedIndices.Count)
            {
                nb_select_old = listView1.SelectedIndices.Count;

                return;
            }

            if (multi_select_changed == true)
            {
                multi_select_changed = false;

                MAJ_affichage();

            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Focus goes back to the list, and the flag makes the next tick redraw with or without
            // name matching.
            multi_select_changed = true; listView1.Focus();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            List<int> liste_index = GetListindex();

            // A new group replaces whatever Start stored, so the result holds only the current
            // selection; OK with nothing selected returns an empty group.
            Polys_retour = new Zenreza.PolyKml.Poly_kml_group();

            foreach (var item in liste_index)
            {
                Polys_retour.Poly_kml.Add(Polys.Poly_kml[item]);
            }


            // btn_OK carries DialogResult.OK, so ShowDialog reports OK once the form closes.
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves Polys_retour as it was.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the timer starts enabled, Enter and Escape trigger OK and Cancel
        /// through AcceptButton and CancelButton, and the ListView gets its single group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewGroup listViewGroup1 = new System.Windows.Forms.ListViewGroup("Select All", System.Windows.Forms.HorizontalAlignment.Center);
            this.listView1 = new System.Windows.Forms.ListView();
            this.Nom = new System.Windows.Forms.ColumnHeader();
            this.index = new System.Windows.Forms.ColumnHeader();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.AllowColumnReorder = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Nom,
            this.index});
            this.listView1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            listViewGroup1.Header = "Select All";
            listViewGroup1.HeaderAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            listViewGroup1.Name = "listViewGroup1";
            this.listView1.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1});
            this.listView1.Location = new System.Drawing.Point(6, 7);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(129, 259);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // Nom
            // 
            this.Nom.Text = "Name";
            this.Nom.Width = 104;
            // 
            // index
            // 
            this.index.Text = "Index";
            this.index.Width = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(155, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(257, 258);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.Location = new System.Drawing.Point(7, 272);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(128, 18);
            this.checkBox1.TabIndex = 3;
            this.checkBox1.Text = "Select Same Name";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OK.Location = new System.Drawing.Point(379, 272);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(33, 24);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "OK";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btn_cancel
            // 
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_cancel.Location = new System.Drawing.Point(319, 272);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(54, 24);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.Text = "Cancel";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // OpenKMLDialog
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(419, 308);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.listView1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "OpenKMLDialog";
            this.Text = "Polygon's KML choice";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
