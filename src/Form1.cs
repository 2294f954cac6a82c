/*
 * A movie-lookup window that searches by title, shows one match's details and writes them to local
 * disk. A title typed in txtSearchTitle (or passed on the command line) goes to
 * ITSHandler.SearchMovieTitle, and the matches are bound to lbMovieList. Selecting a match loads
 * its MovieData into the read-only boxes and into currentMovie. btnImport_Click may first register
 * the movie with the data-search service, then builds a "Key: value" text block plus the checked
 * attributes, saves it and the poster through LocalDiskHandler, and exits the application when
 * either save reports success.
 */
using ZalvaTo.ITSDataSearch;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ZalvaTo
{
    public class Form1 : Form
    {
        /// <summary>
        /// True while btnSearch_Click rebinds lbMovieList, so the SelectedIndexChanged events
        /// raised by setting DataSource return early instead of fetching details for each passing
        /// selection.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// The movie whose details are on screen; null after a new search or a failed load, and
        /// btnImport_Click returns without doing anything while it is null.
        /// </summary>
        private MovieData currentMovie = null;

        private IContainer components;
        private ImageList imgEBLogo;
        private TextBox txtSearchTitle;
        private Button btnSearch;
        private ListBox lbMovieList;
        private TextBox txtRunTime;
        private TextBox txtRating;
        private TextBox txtRelease;
        private TextBox txtSelectedTitle;
        private Button btnImport;
        private TextBox txtSynopsis;
        private CheckedListBox cklbAttributes;
        private TextBox txtIMDB;
        private LinkLabel lnklblEBSite;
        private Label labelRunTime;
        private Label lblRating;
        private Label lblRelease;
        private Label lblTitle;
        private Label label3;
        private Label label2;
        private TextBox txtStudio;
        private Label label1;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Button button1;
        private Label label11;
        private PictureBox pictureBox1;

        public Form1()
        {
            // The last command-line argument is treated as a search title, with '^' standing in
            // for a space. When the only argument is the program's own path, which contains
            // "ZalvaTo", no search runs.
            string[] params_passed = Environment.GetCommandLineArgs();
            string cmd_args = string.Empty;

            if (params_passed != null || params_passed.Length != 0)
            {
                cmd_args = params_passed[params_passed.Length - 1];

                if (cmd_args.Contains("ZalvaTo"))  //The app was called with no parameters, just the app name
                    cmd_args = string.Empty;
            }

            // Must run before LoadAttributes and the KeyUp hookup, which use the controls it
            // creates.
            InitializeComponent();

            LoadAttributes();

            this.txtSearchTitle.KeyUp += new KeyEventHandler(TextBoxKeyUp);
            this.ActiveControl = this.txtSearchTitle;

            // The search runs inside the constructor, before the form is shown; an argument
            // "Star^Wars" becomes the search text "Star Wars".
            if (cmd_args.Trim().Length > 0)
            {
                txtSearchTitle.Text = cmd_args.Replace("^", " ");
                btnSearch_Click(null, null);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            bool fileOk = false;
            // Read before anything else, so the attribute block reflects the checks at the moment
            // Import was pressed.
            string attributes = CheckedAttributes();

            if (currentMovie == null)
                return;

            try
            {
                // An ITSID of 0 registers the movie by its TMDB id and stores the id returned. If
                // the call throws, the empty catch leaves ITSID at 0 and the file is still written
                // with "ITSID: 0".
                if (currentMovie.ITSID == 0)
                {
                    using (DataSearchClient client = new DataSearchClient())
                    {
                        string url = ZalvaTo.Properties.Settings.Default.ServiceURL;
                        // The endpoint from the config is replaced with the ServiceURL setting
                        // before the call.
                        client.Endpoint.Address = new System.ServiceModel.EndpointAddress(url);

                        currentMovie.ITSID = client.AddMovieData(currentMovie.TMDBID);

                        client.Close();
                    }
                }
            }
            catch
            { }

            StringBuilder sb = new StringBuilder(1024);

            string filename = currentMovie.MovieTitle;

            if (Is3D())
                filename = "3D " + currentMovie.MovieTitle;

            // Removes characters Windows forbids in file names, so "Alien: Resurrection?" becomes
            // "Alien Resurrection"; with 3D checked it would be "3D Alien Resurrection".
            string cleanedTitle = filename.Replace(":", "").Replace("?", "").Replace(@"\", "").Replace("/", "").Replace("*", "").Replace("|", "").Replace(">", "").Replace("<", "").Replace("\"", "");

            try
            {
                // Title carries the cleaned, possibly 3D-prefixed name and ShortTitle the raw
                // title; each field takes one line, and the attribute lines come last with their
                // own line ends.
                sb.Append("Title: " + cleanedTitle.Trim());
                sb.AppendLine();

                    sb.Append("ShortTitle: " + currentMovie.MovieTitle);

                sb.AppendLine();

                    sb.Append("ReleaseDate: " + currentMovie.ReleaseDate);

                sb.AppendLine();

                    sb.Append("RunTime: " + currentMovie.RunTime.ToString());

                sb.AppendLine();

                    sb.Append("MPAA Rating: " + currentMovie.Rating.ToString());

                sb.AppendLine();

                    sb.Append("Distributor: " + currentMovie.Distributor);

                sb.AppendLine();

                    sb.Append("Genre: " + currentMovie.Genre);

                sb.AppendLine();

                sb.Append("ITSID: " + currentMovie.ITSID.ToString());
                sb.AppendLine();

                    sb.Append("IMDB: " + currentMovie.IMDBID.ToString());

                sb.AppendLine();

                    sb.Append("Synopsis: " + currentMovie.Synopsis);

                sb.AppendLine();

                sb.Append(attributes);

            }
            catch
            { }

            // If an Append threw, the text built up to that point is still saved.
            string metaData = sb.ToString();

            try
            {

                LocalDiskHandler handler = new LocalDiskHandler();
                fileOk = handler.SaveMetaDataFile(metaData, cleanedTitle.Trim());

                bool posterOK = false;
                // The poster is saved only when Poster has non-whitespace text.
                if (currentMovie.Poster.Trim().Length > 0)
                    posterOK = handler.SavePosterFile(cleanedTitle, currentMovie.Poster);

                // The application exits only when at least one save reports success; otherwise the
                // form stays open for another try.
                if (fileOk || posterOK)
                {
                    Cursor.Current = Cursors.Default;
                    Application.Exit();
                }
            }
            catch
            { }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            ClearData();
            currentMovie = null;

            Cursor.Current = Cursors.WaitCursor;

            ITSHandler handler = new ITSHandler();
            try
            { 
                // Set before the list is rebound so the selection events raised by binding skip
                // the detail load.
                isLoading = true;

                List<MovieSearchList> movieList = handler.SearchMovieTitle(txtSearchTitle.Text);

                // On null the message is shown and the code goes on; binding null leaves the list
                // empty, selecting index 0 then throws, and the catch clears the list.
                if (movieList == null)
                {
                    MessageBox.Show("Unable to locate a title match. Please try again.\r\n", "No results");
                }

                // DataSource is cleared first because Items cannot be changed while a data source
                // is bound.
                lbMovieList.DataSource = null;
                lbMovieList.Items.Clear();

                lbMovieList.DataSource = movieList;
                lbMovieList.DisplayMember = "MovieTitle";
                lbMovieList.ValueMember = "MovieKey";

                isLoading = false;

                //try getting data for 1st title instead of making user work for it.
                lbMovieList.SelectedIndex = 0;
                lbMovieList_SelectedIndexChanged(null, null);
                
            }
            catch
            {
                lbMovieList.DataSource = null;
                lbMovieList.Items.Clear();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds one line per attribute in list order, "name: Y" when checked and "name: N"
        /// otherwise; with "3D" checked and "Open Caption" unchecked it gives "3D: Y" and "Open
        /// Caption: N". An empty list yields an empty string.
        /// </summary>
        private string CheckedAttributes()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i <= cklbAttributes.Items.Count - 1; ++i)
            {
                string att = "N";

                sb.Append(cklbAttributes.Items[i].ToString());
                sb.Append(": ");

                if (cklbAttributes.GetItemCheckState(i) == CheckState.Checked)
                    att = "Y";

                sb.Append(att);
                sb.AppendLine();
            }

            return sb.ToString();
        }

        /// <summary>
        /// Blanks the detail boxes and unchecks every attribute; it leaves currentMovie and the
        /// result list alone.
        /// </summary>
        private void ClearData()
        {
            txtSelectedTitle.Text = string.Empty;
            txtRunTime.Text = string.Empty;
            txtRelease.Text = string.Empty;
            txtRating.Text = string.Empty;
            txtSynopsis.Text = string.Empty;
            txtIMDB.Text = string.Empty;
            txtStudio.Text = string.Empty;

            // A copy is walked, because unchecking items changes CheckedIndices.
            int[] checkedIndices = new int[cklbAttributes.CheckedIndices.Count];
            cklbAttributes.CheckedIndices.CopyTo(checkedIndices, 0);

            foreach (int i in checkedIndices)
            {
                cklbAttributes.SetItemCheckState(i, CheckState.Unchecked);
                // Also removes the item's highlight, which clicking leaves behind.
                cklbAttributes.SetSelected(i, false);
            }
        }

        /// <summary>
        /// components owns the ImageList, so disposing it releases that too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
           
            base.Dispose(disposing);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
           
        }    

        private void InitializeComponent()
        {
            this.components = new Container();
            this.imgEBLogo = new ImageList(this.components);
            this.txtSearchTitle = new TextBox();
            this.btnSearch = new Button();
            this.lbMovieList = new ListBox();
            this.txtRunTime = new TextBox();
            this.txtRating = new TextBox();
            this.txtRelease = new TextBox();
            this.txtSelectedTitle = new TextBox();
            this.btnImport = new Button();
            this.cklbAttributes = new CheckedListBox();
            this.txtSynopsis = new TextBox();
            this.txtIMDB = new TextBox();
            this.lnklblEBSite = new LinkLabel();
            this.labelRunTime = new Label();
            this.lblRating = new Label();
            this.lblRelease = new Label();
            this.lblTitle = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.txtStudio = new TextBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.button1 = new Button();
            this.label11 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // imgEBLogo
            // 
            this.imgEBLogo.ColorDepth = ColorDepth.Depth8Bit;
            this.imgEBLogo.ImageSize = new Size(16, 16);
            this.imgEBLogo.TransparentColor = Color.Transparent;
            // 
            // txtSearchTitle
            // 
            this.txtSearchTitle.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchTitle.Location = new Point(219, 50);
            this.txtSearchTitle.Name = "txtSearchTitle";
            this.txtSearchTitle.Size = new Size(316, 26);
            this.txtSearchTitle.TabIndex = 1;
            this.txtSearchTitle.Text = "Note:  Fewer words yield more results...";
            this.txtSearchTitle.Click += new EventHandler(this.txtSearchTitle_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = Color.Black;
            this.btnSearch.ForeColor = Color.White;
            this.btnSearch.Location = new Point(541, 38);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(87, 50);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // lbMovieList
            // 
            this.lbMovieList.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lbMovieList.FormattingEnabled = true;
            this.lbMovieList.ItemHeight = 21;
            this.lbMovieList.Location = new Point(219, 125);
            this.lbMovieList.Name = "lbMovieList";
            this.lbMovieList.Size = new Size(409, 193);
            this.lbMovieList.TabIndex = 4;
            this.lbMovieList.SelectedIndexChanged += new EventHandler(this.lbMovieList_SelectedIndexChanged);
            // 
            // txtRunTime
            // 
            this.txtRunTime.BackColor = Color.White;
            this.txtRunTime.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRunTime.ForeColor = Color.Black;
            this.txtRunTime.Location = new Point(649, 114);
            this.txtRunTime.Name = "txtRunTime";
            this.txtRunTime.ReadOnly = true;
            this.txtRunTime.Size = new Size(49, 26);
            this.txtRunTime.TabIndex = 5;
            this.txtRunTime.TextChanged += new EventHandler(this.txtRunTime_TextChanged);
            // 
            // txtRating
            // 
            this.txtRating.BackColor = Color.White;
            this.txtRating.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRating.ForeColor = Color.Black;
            this.txtRating.Location = new Point(704, 114);
            this.txtRating.Name = "txtRating";
            this.txtRating.ReadOnly = true;
            this.txtRating.Size = new Size(56, 26);
            this.txtRating.TabIndex = 0;
            this.txtRating.TextChanged += new EventHandler(this.txtRating_TextChanged);
            // 
            // txtRelease
            // 
            this.txtRelease.BackColor = Color.White;
            this.txtRelease.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRelease.ForeColor = Color.Black;
            this.txtRelease.Location = new Point(766, 114);
            this.txtRelease.Name = "txtRelease";
            this.txtRelease.ReadOnly = true;
            this.txtRelease.Size = new Size(112, 26);
            this.txtRelease.TabIndex = 6;
            this.txtRelease.TextChanged += new EventHandler(this.txtRelease_TextChanged);
            // 
            // txtSelectedTitle
            // 
            this.txtSelectedTitle.BackColor = Color.White;
            this.txtSelectedTitle.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSelectedTitle.ForeColor = Color.Black;
            this.txtSelectedTitle.Location = new Point(649, 50);
            this.txtSelectedTitle.Name = "txtSelectedTitle";
            this.txtSelectedTitle.ReadOnly = true;
            this.txtSelectedTitle.Size = new Size(350, 26);
            this.txtSelectedTitle.TabIndex = 7;
            this.txtSelectedTitle.TextChanged += new EventHandler(this.txtSelectedTitle_TextChanged);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = Color.Black;
            this.btnImport.Location = new Point(784, 602);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(216, 55);
            this.btnImport.TabIndex = 12;
            this.btnImport.Text = "Import and Close";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            // 
            // cklbAttributes
            // 
            this.cklbAttributes.BackColor = Color.White;
            this.cklbAttributes.CheckOnClick = true;
            this.cklbAttributes.ColumnWidth = 200;
            this.cklbAttributes.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cklbAttributes.ForeColor = Color.Black;
            this.cklbAttributes.FormattingEnabled = true;
            this.cklbAttributes.Location = new Point(219, 359);
            this.cklbAttributes.MultiColumn = true;
            this.cklbAttributes.Name = "cklbAttributes";
            this.cklbAttributes.Size = new Size(409, 298);
            this.cklbAttributes.TabIndex = 13;
            // 
            // txtSynopsis
            // 
            this.txtSynopsis.BackColor = Color.White;
            this.txtSynopsis.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSynopsis.ForeColor = Color.Black;
            this.txtSynopsis.Location = new Point(649, 304);
            this.txtSynopsis.Multiline = true;
            this.txtSynopsis.Name = "txtSynopsis";
            this.txtSynopsis.ReadOnly = true;
            this.txtSynopsis.Size = new Size(351, 281);
            this.txtSynopsis.TabIndex = 16;
            this.txtSynopsis.TextChanged += new EventHandler(this.txtSynopsis_TextChanged);
            // 
            // txtIMDB
            // 
            this.txtIMDB.BackColor = Color.White;
            this.txtIMDB.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtIMDB.ForeColor = Color.Black;
            this.txtIMDB.Location = new Point(884, 114);
            this.txtIMDB.Name = "txtIMDB";
            this.txtIMDB.ReadOnly = true;
            this.txtIMDB.Size = new Size(115, 26);
            this.txtIMDB.TabIndex = 18;
            this.txtIMDB.TextChanged += new EventHandler(this.txtIMDB_TextChanged);
            // 
            // lnklblEBSite
            // 
            this.lnklblEBSite.AutoSize = true;
            this.lnklblEBSite.Location = new Point(12, 720);
            this.lnklblEBSite.Name = "lnklblEBSite";
            this.lnklblEBSite.Size = new Size(0, 20);
            this.lnklblEBSite.TabIndex = 20;
            this.lnklblEBSite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnklblEBSite_LinkClicked);
            // 
            // labelRunTime
            // 
            this.labelRunTime.AutoSize = true;
            this.labelRunTime.BackColor = Color.Transparent;
            this.labelRunTime.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelRunTime.ForeColor = Color.White;
            this.labelRunTime.Location = new Point(645, 89);
            this.labelRunTime.Name = "labelRunTime";
            this.labelRunTime.Size = new Size(44, 21);
            this.labelRunTime.TabIndex = 8;
            this.labelRunTime.Text = "Min.:";
            this.labelRunTime.Click += new EventHandler(this.labelRunTime_Click);
            // 
            // lblRating
            // 
            this.lblRating.AutoSize = true;
            this.lblRating.BackColor = Color.Transparent;
            this.lblRating.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRating.ForeColor = Color.White;
            this.lblRating.Location = new Point(701, 89);
            this.lblRating.Name = "lblRating";
            this.lblRating.Size = new Size(59, 21);
            this.lblRating.TabIndex = 9;
            this.lblRating.Text = "Rating:";
            this.lblRating.Click += new EventHandler(this.lblRating_Click);
            // 
            // lblRelease
            // 
            this.lblRelease.BackColor = Color.Transparent;
            this.lblRelease.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblRelease.ForeColor = Color.White;
            this.lblRelease.Location = new Point(762, 90);
            this.lblRelease.Name = "lblRelease";
            this.lblRelease.Size = new Size(138, 20);
            this.lblRelease.TabIndex = 10;
            this.lblRelease.Text = "Release Date:";
            this.lblRelease.Click += new EventHandler(this.lblRelease_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(643, 24);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(43, 21);
            this.lblTitle.TabIndex = 11;
            this.lblTitle.Text = "Title:";
            this.lblTitle.Click += new EventHandler(this.lblTitle_Click);
            // 
            // label3
            // 
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(880, 89);
            this.label3.Name = "label3";
            this.label3.Size = new Size(81, 20);
            this.label3.TabIndex = 19;
            this.label3.Text = "IMDB #:";
            this.label3.Click += new EventHandler(this.label3_Click);
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(645, 278);
            this.label2.Name = "label2";
            this.label2.Size = new Size(123, 24);
            this.label2.TabIndex = 17;
            this.label2.Text = "Synopsis:";
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // txtStudio
            // 
            this.txtStudio.BackColor = Color.White;
            this.txtStudio.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtStudio.ForeColor = Color.Black;
            this.txtStudio.Location = new Point(649, 177);
            this.txtStudio.Multiline = true;
            this.txtStudio.Name = "txtStudio";
            this.txtStudio.ReadOnly = true;
            this.txtStudio.Size = new Size(351, 89);
            this.txtStudio.TabIndex = 21;
            this.txtStudio.TextChanged += new EventHandler(this.txtStudio_TextChanged);
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(645, 152);
            this.label1.Name = "label1";
            this.label1.Size = new Size(456, 36);
            this.label1.TabIndex = 22;
            this.label1.Text = "Producer / Studio / Releasing Company:";
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(215, 98);
            this.label4.Name = "label4";
            this.label4.Size = new Size(381, 21);
            this.label4.TabIndex = 24;
            this.label4.Text = "Select only results with release date prefacing the title.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(215, 332);
            this.label5.Name = "label5";
            this.label5.Size = new Size(162, 21);
            this.label5.TabIndex = 25;
            this.label5.Text = "Select all which apply:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Location = new Point(84, 570);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0, 0);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(22, 323);
            this.label6.MaximumSize = new Size(170, 180);
            this.label6.Name = "label6";
            this.label6.Size = new Size(165, 84);
            this.label6.TabIndex = 26;
            this.label6.Text = "Verify rating, running time, studio and other key data after the import.";
            this.label6.Click += new EventHandler(this.label6_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(22, 432);
            this.label7.MaximumSize = new Size(170, 180);
            this.label7.Name = "label7";
            this.label7.Size = new Size(156, 63);
            this.label7.TabIndex = 27;
            this.label7.Text = "Select attributes like 3D and set any other needed flag(s).";
            this.label7.Click += new EventHandler(this.label7_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(22, 519);
            this.label8.MaximumSize = new Size(170, 180);
            this.label8.Name = "label8";
            this.label8.Size = new Size(163, 147);
            this.label8.TabIndex = 28;
            this.label8.Text = "Data may be missing, incomplete or inaccurate and is provided herein without warranty. Please verify all data with your film buyer.";
            this.label8.Click += new EventHandler(this.label8_Click);
            // 
            // button1
            // 
            this.button1.BackColor = Color.Black;
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(647, 602);
            this.button1.Name = "button1";
            this.button1.Size = new Size(125, 55);
            this.button1.TabIndex = 29;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.Font = new Font("Franklin Gothic Medium", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(215, 24);
            this.label11.Name = "label11";
            this.label11.Size = new Size(148, 21);
            this.label11.TabIndex = 32;
            this.label11.Text = "Enter Search Words:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = global::ZalvaTo.Properties.Resources._110_Movie_Lookup1;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(1024, 692);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtIMDB);
            this.Controls.Add(this.txtSynopsis);
            this.Controls.Add(this.txtStudio);
            this.Controls.Add(this.txtRating);
            this.Controls.Add(this.txtRelease);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lnklblEBSite);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cklbAttributes);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblRelease);
            this.Controls.Add(this.lblRating);
            this.Controls.Add(this.labelRunTime);
            this.Controls.Add(this.txtSelectedTitle);
            this.Controls.Add(this.txtRunTime);
            this.Controls.Add(this.lbMovieList);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearchTitle);
            this.Font = new Font("Franklin Gothic Medium", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.ImeMode = ImeMode.Off;
            this.Location = new Point(500, 0);
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sensible Cinema Movie Lookup... powered by TMDb";
            this.TopMost = true;
            this.Load += new EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// True when any checked attribute's text contains "3D" (case-sensitive); the loop stops at
        /// the first such item.
        /// </summary>
        private bool Is3D()
        {
            bool is3d = false;

            for (int i = 0; i <= cklbAttributes.Items.Count - 1; ++i)
            {
                if (cklbAttributes.Items[i].ToString().Contains("3D") && cklbAttributes.GetItemCheckState(i) == CheckState.Checked)
                {
                    is3d = true;
                    break;
                }
            }

            return is3d;
        }

        private void lbMovieList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every real selection change clears the attributes as well, so attributes have to be
            // checked after a title is picked.
            if (!isLoading)
                ClearData();

            Cursor.Current = Cursors.WaitCursor;

            if (isLoading)
                return;

            currentMovie = null;

            try
            {
                // A null SelectedValue or a key without a comma throws here, and the catch leaves
                // currentMovie null; a key "603,0" gives a TMDB id of 603 and an ITS id of 0.
                string key = lbMovieList.SelectedValue.ToString();

                int tmdbid = 0;
                int itsMovieID = 0;

                // The list ValueMember "MovieKey" is split on a comma: the first part is the TMDB
                // id and the second the ITS id. If either part does not parse it stays 0, and a
                // TMDB id of 0 returns without loading anything.
                string[] values = key.Split(',');

                int.TryParse(values[0], out tmdbid);
                int.TryParse(values[1], out itsMovieID);

                if (tmdbid != 0)
                {
                    // A null result leaves currentMovie null, so Import does nothing for this
                    // selection.
                    MovieData movie = new ITSHandler().GetMovieData(itsMovieID, tmdbid);

                    if (movie == null)
                    {
                        return;
                    }

                    txtSelectedTitle.Text = movie.MovieTitle;
                    txtRunTime.Text = movie.RunTime.ToString();
                    txtRating.Text = movie.Rating;
                    txtSynopsis.Text = movie.Synopsis;

                    DateTime reldate = DateTime.Now;
                    // When ReleaseDate does not parse, TryParse sets reldate to DateTime.MinValue,
                    // so the box shows that date rather than today's.
                    DateTime.TryParse(movie.ReleaseDate, out reldate);

                    txtRelease.Text = reldate.ToShortDateString();
                    txtIMDB.Text = movie.IMDBID.ToString();
                    txtStudio.Text = movie.Distributor;

                    // Assigned only after every box is filled, so a throw part-way through leaves
                    // currentMovie null through the catch.
                    currentMovie = movie;
                }
                else
                {
                    return;
                }
            }
            catch
            {
                currentMovie = null;
            }

            Cursor.Current = Cursors.Default;
        }

        private void lnklblEBSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenEBSite();
        }

        /// <summary>
        /// Runs once from the constructor; a null list shows a message and leaves the box empty, so
        /// Is3D is false and CheckedAttributes returns an empty string.
        /// </summary>
        private void LoadAttributes()
        {
            List<FeatureAttribute> attList = new ITSHandler().GetAttributes();

            if (attList == null)
            {
                MessageBox.Show("Unable to connect to online server at this time.", "Unable to connect");
            }
            else
            {
                foreach (FeatureAttribute att in attList)
                {
                    cklbAttributes.Items.Add(att.FeatureOption);
                }
            }
        }

        private void OpenEBSite()
        {
            // Hands the EBURL setting to the shell, which opens it with its default handler; only
            // pictureBox1_Click catches a failure here.
            Process.Start(ZalvaTo.Properties.Settings.Default.EBURL);
        }

        private void pbLogo_Click(object sender, EventArgs e)
        {
            OpenEBSite();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            try
            {
                OpenEBSite();
            }
            catch { }
        }

        private void SetEBLink()
        {
            lnklblEBSite.Location = new Point(0, 730);
            lnklblEBSite.Size = new Size(900, 50);
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter starts a search, and any exception from it is swallowed; e.Handled is set in
        /// finally for every key.
        /// </summary>
        private void TextBoxKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                    btnSearch_Click(null, null);
                
            }
            catch 
            {
            }
            finally
            {
                e.Handled = true;
            }
        }

        private void txtSearchTitle_Click(object sender, EventArgs e)
        {
            // Clears the text on every click, which removes the hint text at start-up but also any
            // typed title.
            this.txtSearchTitle.Text = string.Empty;

            if (this.lbMovieList.Items.Count <= 0)
                return;

            // Unbinds the results, but the detail boxes and currentMovie keep the last loaded
            // movie.
            this.lbMovieList.DataSource = null;
        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void txtIMDB_TextChanged(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void txtSynopsis_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtRating_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblTitle_Click(object sender, EventArgs e)
        {

        }

        private void txtStudio_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtRunTime_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtRelease_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtSelectedTitle_TextChanged(object sender, EventArgs e)
        {

        }

        private void labelRunTime_Click(object sender, EventArgs e)
        {

        }

        private void lblRating_Click(object sender, EventArgs e)
        {

        }

        private void lblRelease_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.Default;
            // Exits without saving anything, unlike Import.
            Application.Exit();
        }

        private void label8_Click(object sender, EventArgs e)
        {

        }
    }
}
