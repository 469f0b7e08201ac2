/*
 * Converts between geographic coordinates and 15-digit tile codes. In each code, every digit 0–3
 * packs one longitude bit (value 1) and one latitude bit (value 2) for one subdivision level, with
 * the coarsest level first. AGN_location either decodes a code string into the tile's north-west
 * corner or encodes a decimal or Coordinates pair through coord2AGN. It then derives corners,
 * centre, outline points and rings of neighbouring tiles by re-decoding Num_Dalle through
 * numDalletostring. Coordinates stores one angle both as signed decimal degrees and as unsigned
 * degrees, minutes and seconds with a compass letter. Point_coordonnees pairs two Coordinates and
 * steps by one tile size.
 */
using System;
using System.Collections.Generic;

namespace AGN_Location_Zenreza
{
    public class AGN_location
    {

        /// <summary>
        /// Tile width in degrees at the finest level. The digit at index i adds this times
        /// 2^(14-i), so a longitude bit in the first digit is worth exactly 240 degrees, while the
        /// first latitude bit is worth just under 180.
        /// </summary>
        double cote_Long = 0.0146484375;
        double cote_Lat = 0.0109863281;

        /// dalle constructeur par un num dalle
        public AGN_location(string stg_num_dalle)
        {
            // Decoding gives the tile's north-west corner, because latitude is counted down from
            // 90 and longitude up from -180.
            Num_Dalle = Get_num_AGN(stg_num_dalle);
            double Lat = AGN2Latitude(Num_Dalle);
            double Long = AGN2Longitude(Num_Dalle);

            Latitude = new Coordinates(Lat, "latitude");
            Longitude = new Coordinates(Long, "longitude");

          

        }

        //  dalle constructeur par  les attributs latitude et longitude
        public AGN_location(Coordinates latitude, Coordinates longitude)
        {
            // Latitude and Longitude keep the given point, not the tile corner, so the corner
            // getters re-decode Num_Dalle instead of reading these properties.
            this.Latitude = latitude; this.Longitude = longitude;
            Num_Dalle = new int[15];
            Num_Dalle = coord2AGN();
        }

        //  dalle constructeur par  les attributs latitude et longitude
        public AGN_location(double Decimal_lat, double Decimal_long)
        {
            this.Latitude = new Coordinates(Decimal_lat, "latitude");
            this.Longitude = new Coordinates(Decimal_long, "longitude");
            Num_Dalle = new int[15];
            Num_Dalle = coord2AGN();
        }


        /// <summary>
        /// Each element is 0–3 when built by coord2AGN. Get_num_AGN accepts any digit 0–9, but only
        /// 1, 2 and 3 set bits when decoding.
        /// </summary>
        public int[] Num_Dalle { get; set; } // tableau contenant les 15 caracteres d'une dalle AGN
        public Coordinates Latitude { get; set; }
        public Coordinates Longitude { get; set; }

        /// <summary>
        /// Rebuilds the code string that the string constructor accepts, e.g. {1,0,...,0} gives
        /// "100000000000000".
        /// </summary>
        public string numDalletostring()
        {
            string x = "";
            for(int i =0; i <15; i++)
            {
                x = x + Num_Dalle[i];
            }
            return x;
        }


        /// <summary>
        /// Degrees and minutes are whole numbers, and seconds are rounded to four decimals when
        /// built from a decimal value; the sign shows only through the Compas letter.
        /// </summary>
        public string Latitude_Deg_ToString()
        {
            string x = Latitude.Deg + "° " + Latitude.Min + "' " + Latitude.Sec + "'' " + Latitude.Compas;
            return x;
        }
        public string Longitude_Deg_ToString()
        {
            string x = Longitude.Deg + "° " + Longitude.Min + "' " + Longitude.Sec + "'' " + Longitude.Compas;
            return x;
        }

        //obtenir le num de la dalle & retourner le tableau AGN
        int[] Get_num_AGN(string stg_num_dalle)
        {
            int[] AGN = new int[15];

            // Substring throws ArgumentOutOfRangeException for strings shorter than 15, and
            // int.Parse throws FormatException on a non-digit; characters after the 15th are
            // ignored.
            for (int i = 0; i <15; i++)
            {
                AGN[i] = int.Parse(stg_num_dalle.Substring(i, 1));
            }

            return AGN;
        }

        /// <summary>
        /// Subtracts from 90 the sum of cote_Lat*2^(14-i) over every digit 2 or 3, e.g.
        /// "020000000000000" gives 90 − 89.9999998, roughly 0.
        /// </summary>
        double AGN2Latitude(int[] tab_AGN)
        {
            double Latitude = 0.0;
            for (int i = 0; i < 15; i++)
            {

                int n = 14 - i;
                if (tab_AGN[i] == 2 || tab_AGN[i] == 3)
                {

                    Latitude = Latitude + cote_Lat * Math.Pow(2, n);

                }

            }
            Latitude = 90 - Latitude;

            return Latitude;

        }

        /// <summary>
        /// Same scheme with digits 1 or 3 and an origin of −180, so "100000000000000" adds 240 and
        /// returns 60.
        /// </summary>
        double AGN2Longitude(int[] tab_AGN)
        {
            double Longitude = 0.0;
            for (int i = 0; i < 15; i++)
            {
                int n = 14 - i;
                if (tab_AGN[i] == 1 || tab_AGN[i] == 3)
                {

                    Longitude = Longitude + cote_Long * Math.Pow(2, n);

                }

            }
            Longitude = Longitude - 180;



            return Longitude;


        }



        /// <summary>
        /// Greedy binary expansion from the coarsest level down: a level's bit is set when adding
        /// its width keeps temp_long or temp_lat at or below the offset, so the sums approach the
        /// offsets without passing them. The digit is the longitude bit plus twice the latitude
        /// bit. Example: latitude 90 and longitude 60 give offsets 0 and 240, so only the first
        /// longitude bit is set, producing "100000000000000".
        /// </summary>
        public int[] coord2AGN() // on applique botton up approch
        {
            int[] AGN = new int[15];
            bool bit_long = false;
            bool bit_lat = false;



            double Longitude_tmp = Longitude.Decimal + 180.0;
            // Latitude offset is measured southward from 90, so the decoded corner is the tile's
            // northern edge, at or above the input latitude.
            double Latitude_tmp = 90 - Latitude.Decimal;

            double temp_long = 0.0;
            double temp_lat = 0.0;


            for (int i = 0; i < 15; i++)
            {
                int n = 14 - i;
                if (Longitude_tmp >= temp_long + cote_Long * Math.Pow(2, n))
                { bit_long = true; temp_long = temp_long + cote_Long * Math.Pow(2, n); }
                if (Latitude_tmp >= temp_lat + cote_Lat * Math.Pow(2, n))
                { bit_lat = true; temp_lat = temp_lat + cote_Lat * Math.Pow(2, n); }


                if (!bit_long && !bit_lat) { AGN[i] = 0; }
                if ((bit_long && !bit_lat)) { AGN[i] = 1; }
                if ((!bit_long) && (bit_lat)) { AGN[i] = 2; }
                if (bit_long && bit_lat) { AGN[i] = 3; }

                // Flags only carry the current level's bits, so they are cleared before the next
                // level.
                bit_long = false;
                bit_lat = false;
            }

            return AGN;

        }

        // retourner les infos pour le centre de ls dalle
        public Coordinates GetCentre_latitude()
        {
            // The centre is half a tile south and half a tile east of the north-west corner.
            Coordinates Centre = new Coordinates(GetCoinSupGauche_latitude().Decimal - this.cote_Lat / 2.0, "latitude");
            return Centre;
        }

        public Coordinates GetCentre_longitude()
        {
            Coordinates Centre = new Coordinates(GetCoinSupGauche_longitude().Decimal + this.cote_Long / 2.0, "longitude");
            return Centre;
        }

        public Coordinates GetCoinSupGauche_latitude()
        {
            // Re-decoding the digits yields the corner even when this instance was built from an
            // arbitrary point inside the tile.
            string alos_dsm = numDalletostring();
            AGN_location dalle = new AGN_location(alos_dsm);
            return dalle.Latitude;
        }
        public Coordinates GetCoinSupGauche_longitude()
        {
            string alos_dsm = numDalletostring();
            AGN_location dalle = new AGN_location(alos_dsm);
            return dalle.Longitude;
        }

        public Coordinates GetCoinInfDroit_latitude()
        {
            string alos_dsm = numDalletostring();
            AGN_location dalle = new AGN_location(alos_dsm);
            // The south-east corner is one full tile south and one full tile east of the
            // north-west corner.
            Coordinates Centre = new Coordinates(dalle.Latitude.Decimal - this.cote_Lat, "latitude");
            return Centre;
        }
        public Coordinates GetCoinInfDroit_longitude()
        {
            string alos_dsm = numDalletostring();
            AGN_location dalle = new AGN_location(alos_dsm);
            Coordinates Centre = new Coordinates(dalle.Longitude.Decimal + this.cote_Long, "longitude");
            return Centre;
        }

        public List<Point_coordonnees> GetListPoints()
        {
            List <Point_coordonnees> list = new List<Point_coordonnees>();
            Coordinates C_SUP_gauche_lat = GetCoinSupGauche_latitude();
            Coordinates C_inf_droit_lat = GetCoinInfDroit_latitude();

            Coordinates C_SUP_gauche_long = GetCoinSupGauche_longitude();
            Coordinates C_inf_droit_long = GetCoinInfDroit_longitude();

            // Corners are listed north-west, north-east, south-east, south-west, so consecutive
            // points trace the tile's edges.
            Point_coordonnees P_C_lat_Supgauche_Long_infdroit = new Point_coordonnees(C_SUP_gauche_lat, C_SUP_gauche_long); // A
            Point_coordonnees P_C_lat_Supgauche_Long_infdroit2 = new Point_coordonnees(C_SUP_gauche_lat, C_inf_droit_long); // B
            Point_coordonnees P_C_lat_infdroit_Long_infdroit2 = new Point_coordonnees(C_inf_droit_lat, C_inf_droit_long); //C
            Point_coordonnees P_lat_Supgauche_Long_SUPgauche = new Point_coordonnees(C_inf_droit_lat, C_SUP_gauche_long);
           

            list.Add(P_C_lat_Supgauche_Long_infdroit);
            list.Add(P_C_lat_Supgauche_Long_infdroit2);
            list.Add(P_C_lat_infdroit_Long_infdroit2);
            list.Add(P_lat_Supgauche_Long_SUPgauche);

            return list;
        }

        /// <summary>
        /// Returns five points: the corners in GetListPoints' order, followed by the first corner
        /// again.
        /// </summary>
        public List<Point_coordonnees> GetListPoints_poly()
        {
            List<Point_coordonnees> list = new List<Point_coordonnees>();
            Coordinates C_SUP_gauche_lat = GetCoinSupGauche_latitude();
            Coordinates C_inf_droit_lat = GetCoinInfDroit_latitude();

            Coordinates C_SUP_gauche_long = GetCoinSupGauche_longitude();
            Coordinates C_inf_droit_long = GetCoinInfDroit_longitude();

            Point_coordonnees P_C_lat_Supgauche_Long_infdroit = new Point_coordonnees(C_SUP_gauche_lat, C_SUP_gauche_long); // A
            Point_coordonnees P_C_lat_Supgauche_Long_infdroit2 = new Point_coordonnees(C_SUP_gauche_lat, C_inf_droit_long); // B
            Point_coordonnees P_C_lat_infdroit_Long_infdroit2 = new Point_coordonnees(C_inf_droit_lat, C_inf_droit_long); //C
            Point_coordonnees P_lat_Supgauche_Long_SUPgauche = new Point_coordonnees(C_inf_droit_lat, C_SUP_gauche_long); //D


            list.Add(P_C_lat_Supgauche_Long_infdroit);
            list.Add(P_C_lat_Supgauche_Long_infdroit2);
            list.Add(P_C_lat_infdroit_Long_infdroit2);
            list.Add(P_lat_Supgauche_Long_SUPgauche);
            list.Add(P_C_lat_Supgauche_Long_infdroit); // A again to close the polygon

            return list;
        }


        /// <summary>
        /// Returns only the tiles on the square ring at distance niveau: cells of the (2n+1)×(2n+1)
        /// grid where i or j equals ±n. n = 1 yields 8 tiles and n = 2 yields 16. n = 0 yields only
        /// this tile, since 0 matches ±0. A negative n yields an empty list because the loops never
        /// run.
        /// </summary>
        public List<AGN_location> GetListDalleNiveau(int niveau)
        {
            int n = niveau;

            List<AGN_location> ListeDalle = new List<AGN_location>();
            AGN_location dalle;

            // recuperer le centre de la dalle
            Coordinates C_lat = this.GetCentre_latitude();
            Coordinates C_long = this.GetCentre_longitude();

            for (int i = -n; i < (n + 1); i++)
            {
                // Offsets start from the centre so each shifted point falls well inside the
                // neighbouring tile, not on a shared edge. Rows run from south (i = −n) to north,
                // and each row runs west to east.
                C_lat.Decimal = this.GetCentre_latitude().Decimal + (i * cote_Lat);
                for (int j = -n; j < (n + 1); j++)
                {
                    if (i == -n || i == n || j == -n || j == n)
                    {
                        // C_lat and C_long are reused with only Decimal changed, so their Deg,
                        // Min, Sec and Compas keep the centre's values; only Decimal is passed on.
                        C_long.Decimal = this.GetCentre_longitude().Decimal + (j * cote_Long);
                        dalle = new AGN_location(C_lat.Decimal, C_long.Decimal);
                        ListeDalle.Add(dalle);
                    }
                }

            }

            return ListeDalle;
        }

    }

    public class Point_coordonnees
    {
         public Point_coordonnees(Coordinates latitude, Coordinates longitude)
        {
            this.Latitude = latitude; this.Longitude = longitude;
        }

        //  point constructeur par  les attributs latitude et longitude
        public Point_coordonnees(double Decimal_lat, double Decimal_long)
        {
            this.Latitude = new Coordinates(Decimal_lat, "latitude");
            this.Longitude = new Coordinates(Decimal_long, "longitude");
           
        }

        public Coordinates Latitude { get; set; }
        public Coordinates Longitude { get; set; }

        /// <summary>
        /// Same widths as AGN_location, so each Getpoint_ method moves exactly one tile in one
        /// direction.
        /// </summary>
        double cote_Long = 0.0146484375;
        double cote_Lat = 0.0109863281 ;



        public Point_coordonnees Getpoint_aDroite()
        {
            Point_coordonnees Point = new Point_coordonnees(this.Latitude.Decimal, (this.Longitude.Decimal + cote_Long));
            return Point;
        }
        public Point_coordonnees Getpoint_EnHaut()
        {
            Point_coordonnees Point = new Point_coordonnees((this.Latitude.Decimal + cote_Lat), this.Longitude.Decimal);
            return Point;
        }
        public Point_coordonnees Getpoint_enBas()
        {
            Point_coordonnees Point = new Point_coordonnees((this.Latitude.Decimal - cote_Lat), this.Longitude.Decimal);
            return Point;
        }
        public Point_coordonnees Getpoint_aGauche()
        {
            Point_coordonnees Point = new Point_coordonnees(this.Latitude.Decimal, (this.Longitude.Decimal - cote_Long));
            return Point;
        }



    }

    ///
    /// la classe Coordonnees qui contien les informations en degrés et en decimal
    ///

    public class Coordinates
    {
        #region Properties and constructors

        public Coordinates(double Decimal, string _Type)
        {
            // err becomes false for negative input. The magnitude is then split into whole
            // degrees, whole minutes and remaining seconds, e.g. −1.5 as a latitude gives Deg 1,
            // Min 30, Sec 0 and Compas S.
            bool err = true;
            if (Decimal < 0)
                err = false;
            double Decim = Math.Abs(Decimal);
            double Degree = Math.Floor(Decim);
            Decim = Decim - Degree;
            Decim = Decim * 60;
            double Minutes = Math.Floor(Decim);
            Decim = Decim - Minutes;
            Decim = Decim * 60;


            double Sec = Decim;


            this.Deg = Degree;
            this.Min = Minutes;
            this.Sec = Math.Round(Sec, 4);
            this.Type = _Type;



            this.Decimal = Decimal;

            #region set character
            // A Type other than "longitude" or "latitude" leaves Compas null; zero counts as
            // positive (N or E).
            switch (this.Type)
            {
                case "longitude":
                    if (err == false) // when it is negative
                    {
                        this.Compas = "W";

                    } else {   //positive 
                        this.Compas = "E";
                           }
                    break;
                case "latitude":
                    if (err == false) // when it is negative
                    {
                        this.Compas = "S";

                    }
                    else  // positive
                    {
                        this.Compas = "N";
                    }
                    break;

                default:
                    break;
            }
            #endregion

        }
        public Coordinates(double Degree, double Minutes, double Sec, string _Type, string _Compas)
        {
            this.Deg = Degree;
            this.Min = Minutes;
            this.Sec = Sec;
            this.Type = _Type;
            this.Compas = _Compas;


            
            // Inverse of the decimal constructor: 1°30'0'' with Compas S gives −1.5, and any
            // Compas other than W or S keeps the value positive.
            this.Decimal = Degree + (Minutes / 60.0) + (Sec / 60.0 / 60.0);

            if (_Compas == "W" || _Compas == "S")
                this.Decimal = -this.Decimal;

        }

        #endregion
        #region Properties
        public double Decimal { get; set; }
        public double Deg { get; set; }
        public double Min { get; set; }
        public double Sec { get; set; }

        public string Type { get; set; }
        public string Compas { get; set; }
        #endregion



    }

}
