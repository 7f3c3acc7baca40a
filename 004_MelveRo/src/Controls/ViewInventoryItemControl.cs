/*
 * Shows one inventory item's details beside a paged grid of its history, fetched from the
 * inventory API for the date range chosen in the toolstrip. Setting Inventory fills the detail
 * labels. A 500 ms timer started in the constructor triggers the first-page load, which reads
 * Inventory.ID, so Inventory must be set by then. Loading the first page (at startup, on Refresh,
 * or from the first-page button) works out TotalPages from the first row's SNo. Every other move
 * goes through GotoPageAsync, which only accepts pages from 1 to TotalPages and never recomputes
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Fensatix.Core;
using Fensatix.DTO;
using ApiInventory = Fensatix.ApiDataAccess.Inventory.InventoryApiRepository;
using MelveRo.NonUI_Classes;

namespace MelveRo.Controls
{
    public class ViewInventoryItemControl : IFensatixPage, ISupportPaging
    {
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, because they are hosted
        /// in the toolstrip through ToolStripControlHost; each history fetch reads their Value as
        /// the date range.
        /// </summary>
        private readonly DateTimePicker FromDatePicker;
        private readonly DateTimePicker ToDatePicker;
        private readonly ToolStripLabel DateLabel2;
        private System.Windows.Forms.Timer timer1;
        private IContainer components;
        private Label label7;
        private Label label6;
        private Label ComponentsLabel;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label ItemNameLabel;
        private Label OtherInfoLabel;
        private Label ManufacturerLabel;
        private Label MarketerLabel;
        private Label GroupLabel;
        private PictureBox BarcodePictureBox;
        private Label BatchNoLabel;
        private Label label8;
        private Label ManufacturingDateLabel;
        private Label label9;
        private Label ExpiryDateLabel;
        private Label label10;
        private Label CostPriceLabel;
        private Label label11;
        private Label MarkUpLabel;
        private Label label12;
        private Label SellingPriceLabel;
        private Label label5;
        internal TableLayoutPanel TableLayoutPanel2;
        internal DataGridView itmdgv;
        private ProgressBar progressBar1;
        internal TableLayoutPanel tableLayoutPanel1;
        private PictureBox GotoLast;
        private PictureBox GotoNext;
        private PictureBox GotoPrevious;
        internal TextBox CurrentPageTextBox;
        private PictureBox GotoFirst;
        private Label TotalPagesLabel;
        internal ToolStrip ToolStrip2;
        internal ToolStripSeparator ToolStripSeparator3;
        internal ToolStripLabel ToolStripLabel2;
        internal ToolStripButton RefreshToolStripButton;

        /// <summary>
        /// The date pickers go after the "Start Date" label; the timer loads the first page of
        /// history once the control is up and Inventory has been set.
        /// </summary>
        public ViewInventoryItemControl()
        {
            InitializeComponent();
            FromDatePicker = new DateTimePicker();
            ToDatePicker = new DateTimePicker();
            DateLabel2 = new ToolStripLabel("End Date");
            ToolStrip2.Items.AddRange([new ToolStripControlHost(FromDatePicker), DateLabel2, new ToolStripControlHost(ToDatePicker)]);
            // A Windows Forms timer ticks on the UI thread, so the first load can touch controls
            // directly; it is stopped once that load has run.
            timer1 = new System.Windows.Forms.Timer { Interval = 500 };
            timer1.Tick += Load_ItemHistory;
            timer1.Start();
        }

        // Properties
        private Inventory inventory;
        /// <summary>
        /// The item whose history is shown; its details fill the labels beside the history.
        /// </summary>
        public Inventory Inventory
        {
            get => inventory;
            set
            {
                inventory = value;
                ItemNameLabel.Text = value.Name;
                GroupLabel.Text = value.Product.Group;
                BatchNoLabel.Text = value.BatchNo;
                ManufacturingDateLabel.Text = value.ManufacturingDate.ToShortDateString();
                ExpiryDateLabel.Text = value.ExpiryDate.ToString("MM/yyyy");
                CostPriceLabel.Text = value.UnitCost.ToString("N2");
                MarkUpLabel.Text = value.MarkUp.ToString("N2");
                SellingPriceLabel.Text = value.UnitPrice.ToString("N2");
            }
        }
        public int PageSize { get; set; } = 50;
        public int PageNumber { get; set; } = 1;
        /// <summary>
        /// Stays 0 until a first-page load has run, so GotoPageAsync rejects every page before
        /// then.
        /// </summary>
        public decimal TotalPages { get; set; }

        private async void Load_ItemHistory(object sender, EventArgs e)
        {
            await GotoFirstPageAsync();
            timer1.Stop();
        }



        public async Task GotoPageAsync(int newPageNumber)
        {
            // Rejects Previous on page 1 (asks for 0) and Next on the last page; TotalPages is not
            // recomputed here, so a new date range only changes the page count after a first-page
            // load.
            if (newPageNumber < 1 || newPageNumber > TotalPages)
                return;

            IsBusy = true;
            this.PageNumber = newPageNumber;

            // Progress<int> is created on the UI thread, so its callbacks run there and may set
            // the progress bar directly.
            var progress = new Progress<int>(value => progressBar1.Value = value);

            var repo = new ApiInventory(Fensatix.ApiDataAccess.ApiClientProvider.HttpClient);
            var data = await repo.GetHistory(Inventory.ID, FromDatePicker.Value, ToDatePicker.Value, PageNumber, PageSize, progress);

            itmdgv.DataSource = data;
            CurrentPageTextBox.Text = PageNumber.ToString();
            IsBusy = false;
        }


        public async Task GotoFirstPageAsync()
        {
            IsBusy = true;
            PageNumber = 1;

            var progress = new Progress<int>(value => progressBar1.Value = value);

            var repo = new ApiInventory(Fensatix.ApiDataAccess.ApiClientProvider.HttpClient);
            var data = await repo.GetHistory(Inventory.ID, FromDatePicker.Value, ToDatePicker.Value, PageNumber, PageSize, progress);

            // Stopping here as well as in Load_ItemHistory halts the timer as soon as the fetch
            // returns, before the result is checked.
            timer1.Stop();
            // On a failed fetch the grid, PageNumber display and TotalPages keep their previous
            // values.
            if (data == null)
            {
                MessageBox.Show("Failed to get transactions!", "Galrirex Says:");
                IsBusy = false;
                return;
            }

            if (data.Count > 0)
            {
                // The first row's SNo is taken as the total number of history rows. For example,
                // an SNo of 120 with PageSize 50 gives 2.4, and Math.Ceiling makes that 3 pages,
                // while an SNo of 100 gives exactly 2.
                decimal count = Convert.ToDecimal(data[0].SNo);
                decimal ps = Convert.ToDecimal(PageSize);
                decimal totalPages = count / ps;
                TotalPages = Math.Ceiling(totalPages);
            }
            else
            {
                // An empty result still counts as one page, so the label reads "of 1" and the
                // guard in GotoPageAsync accepts page 1.
                TotalPages = 1m;
            }

            TotalPagesLabel.Text = "of " + TotalPages.ToString();
            CurrentPageTextBox.Text = PageNumber.ToString();
            itmdgv.DataSource = data;
            IsBusy = false;
        }

        // Navigation click handlers
        private async void GotoNext_Click(object sender, EventArgs e)
        {
            await GotoPageAsync(PageNumber + 1);
        }

        private async void GotoPrevious_Click(object sender, EventArgs e)
        {
            await GotoPageAsync(PageNumber - 1);
        }

        private async void GotoLast_Click(object sender, EventArgs e)
        {
            // TotalPages is already a whole number from Math.Ceiling, so the conversion does not
            // change the page.
            await GotoPageAsync(Convert.ToInt32(TotalPages));
        }

        private async void GotoFirst_Click(object sender, EventArgs e)
        {
            // Matches GotoFirstPageAsync step for step, except that it leaves the timer alone.
            IsBusy = true;
            PageNumber = 1;

            var progress = new Progress<int>(value => progressBar1.Value = value);

            var repo = new ApiInventory(Fensatix.ApiDataAccess.ApiClientProvider.HttpClient);
            // Like GotoFirstPageAsync and the other pages, this reads the date pickers, so TotalPages
            // follows their range.
            var data = await repo.GetHistory(Inventory.ID, FromDatePicker.Value, ToDatePicker.Value, PageNumber, PageSize, progress);

            if (data == null)
            {
                MessageBox.Show("failed to get transactions!", "Galrirex Says:");
                IsBusy = false;
                return;
            }

            if (data.Count > 0)
            {
                decimal count = Convert.ToDecimal(data[0].SNo);
                decimal ps = Convert.ToDecimal(PageSize);
                TotalPages = Math.Ceiling(count / ps);
            }
            else
            {
                TotalPages = 1m;
            }

            TotalPagesLabel.Text = "of " + TotalPages.ToString();
            CurrentPageTextBox.Text = PageNumber.ToString();
            itmdgv.DataSource = data;
            IsBusy = false;
        }

        private async void RefreshToolStripButton_Click(object sender, EventArgs e)
        {
            // Going through the first page recomputes TotalPages, so this is how a changed date
            // range takes effect for paging.
            await GotoFirstPageAsync();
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
        /// Designer-style layout. It builds everything except the date pickers and the timer, which
        /// the constructor adds after this call returns, so ToolStrip2 already exists when the
        /// pickers are appended.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            label7 = new Label();
            label6 = new Label();
            ComponentsLabel = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            ItemNameLabel = new Label();
            OtherInfoLabel = new Label();
            ManufacturerLabel = new Label();
            MarketerLabel = new Label();
            GroupLabel = new Label();
            BarcodePictureBox = new PictureBox();
            BatchNoLabel = new Label();
            label8 = new Label();
            ManufacturingDateLabel = new Label();
            label9 = new Label();
            ExpiryDateLabel = new Label();
            label10 = new Label();
            CostPriceLabel = new Label();
            label11 = new Label();
            MarkUpLabel = new Label();
            label12 = new Label();
            SellingPriceLabel = new Label();
            label5 = new Label();
            TableLayoutPanel2 = new TableLayoutPanel();
            itmdgv = new DataGridView();
            progressBar1 = new ProgressBar();
            tableLayoutPanel1 = new TableLayoutPanel();
            GotoLast = new PictureBox();
            GotoNext = new PictureBox();
            GotoPrevious = new PictureBox();
            CurrentPageTextBox = new TextBox();
            GotoFirst = new PictureBox();
            TotalPagesLabel = new Label();
            ToolStrip2 = new ToolStrip();
            ToolStripSeparator3 = new ToolStripSeparator();
            RefreshToolStripButton = new ToolStripButton();
            ToolStripLabel2 = new ToolStripLabel();
            ((System.ComponentModel.ISupportInitialize)BarcodePictureBox).BeginInit();
            TableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)itmdgv).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GotoLast).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GotoNext).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GotoPrevious).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GotoFirst).BeginInit();
            ToolStrip2.SuspendLayout();
            SuspendLayout();
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(47, 291);
            label7.Name = "label7";
            label7.Size = new Size(50, 20);
            label7.TabIndex = 47;
            label7.Text = "Group";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(47, 348);
            label6.Name = "label6";
            label6.Size = new Size(64, 20);
            label6.TabIndex = 46;
            label6.Text = "Barcode";
            // 
            // ComponentsLabel
            // 
            ComponentsLabel.AutoSize = true;
            ComponentsLabel.Location = new Point(47, 83);
            ComponentsLabel.Name = "ComponentsLabel";
            ComponentsLabel.Size = new Size(93, 20);
            ComponentsLabel.TabIndex = 45;
            ComponentsLabel.Text = "Components";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(47, 236);
            label4.Name = "label4";
            label4.Size = new Size(76, 20);
            label4.TabIndex = 44;
            label4.Text = "Other Info";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(47, 179);
            label3.Name = "label3";
            label3.Size = new Size(68, 20);
            label3.TabIndex = 43;
            label3.Text = "Marketer";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(47, 120);
            label2.Name = "label2";
            label2.Size = new Size(97, 20);
            label2.TabIndex = 42;
            label2.Text = "Manufacturer";
            // 
            // ItemNameLabel
            // 
            ItemNameLabel.AutoSize = true;
            ItemNameLabel.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            ItemNameLabel.Location = new Point(25, 35);
            ItemNameLabel.Name = "ItemNameLabel";
            ItemNameLabel.Size = new Size(101, 41);
            ItemNameLabel.TabIndex = 41;
            ItemNameLabel.Text = "Name";
            // 
            // OtherInfoLabel
            // 
            OtherInfoLabel.AutoSize = true;
            OtherInfoLabel.Location = new Point(47, 256);
            OtherInfoLabel.Name = "OtherInfoLabel";
            OtherInfoLabel.Size = new Size(76, 20);
            OtherInfoLabel.TabIndex = 54;
            OtherInfoLabel.Text = "Other Info";
            // 
            // ManufacturerLabel
            // 
            ManufacturerLabel.AutoSize = true;
            ManufacturerLabel.Location = new Point(47, 140);
            ManufacturerLabel.Name = "ManufacturerLabel";
            ManufacturerLabel.Size = new Size(97, 20);
            ManufacturerLabel.TabIndex = 55;
            ManufacturerLabel.Text = "Manufacturer";
            // 
            // MarketerLabel
            // 
            MarketerLabel.AutoSize = true;
            MarketerLabel.Location = new Point(47, 199);
            MarketerLabel.Name = "MarketerLabel";
            MarketerLabel.Size = new Size(68, 20);
            MarketerLabel.TabIndex = 56;
            MarketerLabel.Text = "Marketer";
            // 
            // GroupLabel
            // 
            GroupLabel.AutoSize = true;
            GroupLabel.Location = new Point(47, 311);
            GroupLabel.Name = "GroupLabel";
            GroupLabel.Size = new Size(50, 20);
            GroupLabel.TabIndex = 57;
            GroupLabel.Text = "Group";
            // 
            // BarcodePictureBox
            // 
            BarcodePictureBox.Location = new Point(47, 372);
            BarcodePictureBox.Margin = new Padding(0);
            BarcodePictureBox.Name = "BarcodePictureBox";
            BarcodePictureBox.Size = new Size(231, 53);
            BarcodePictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            BarcodePictureBox.TabIndex = 58;
            BarcodePictureBox.TabStop = false;
            // 
            // BatchNoLabel
            // 
            BatchNoLabel.AutoSize = true;
            BatchNoLabel.Location = new Point(47, 459);
            BatchNoLabel.Name = "BatchNoLabel";
            BatchNoLabel.Size = new Size(50, 20);
            BatchNoLabel.TabIndex = 60;
            BatchNoLabel.Text = "Group";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(47, 439);
            label8.Name = "label8";
            label8.Size = new Size(73, 20);
            label8.TabIndex = 59;
            label8.Text = "Batch No.";
            // 
            // ManufacturingDateLabel
            // 
            ManufacturingDateLabel.AutoSize = true;
            ManufacturingDateLabel.Location = new Point(47, 511);
            ManufacturingDateLabel.Name = "ManufacturingDateLabel";
            ManufacturingDateLabel.Size = new Size(50, 20);
            ManufacturingDateLabel.TabIndex = 62;
            ManufacturingDateLabel.Text = "Group";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(47, 491);
            label9.Name = "label9";
            label9.Size = new Size(141, 20);
            label9.TabIndex = 61;
            label9.Text = "Manufacturing Date";
            // 
            // ExpiryDateLabel
            // 
            ExpiryDateLabel.AutoSize = true;
            ExpiryDateLabel.Location = new Point(47, 565);
            ExpiryDateLabel.Name = "ExpiryDateLabel";
            ExpiryDateLabel.Size = new Size(85, 20);
            ExpiryDateLabel.TabIndex = 64;
            ExpiryDateLabel.Text = "Expiry Date";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(47, 545);
            label10.Name = "label10";
            label10.Size = new Size(85, 20);
            label10.TabIndex = 63;
            label10.Text = "Expiry Date";
            // 
            // CostPriceLabel
            // 
            CostPriceLabel.AutoSize = true;
            CostPriceLabel.Location = new Point(47, 623);
            CostPriceLabel.Name = "CostPriceLabel";
            CostPriceLabel.Size = new Size(74, 20);
            CostPriceLabel.TabIndex = 66;
            CostPriceLabel.Text = "Cost Price";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(47, 603);
            label11.Name = "label11";
            label11.Size = new Size(74, 20);
            label11.TabIndex = 65;
            label11.Text = "Cost Price";
            // 
            // MarkUpLabel
            // 
            MarkUpLabel.AutoSize = true;
            MarkUpLabel.Location = new Point(47, 676);
            MarkUpLabel.Name = "MarkUpLabel";
            MarkUpLabel.Size = new Size(65, 20);
            MarkUpLabel.TabIndex = 68;
            MarkUpLabel.Text = "Mark Up";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(47, 656);
            label12.Name = "label12";
            label12.Size = new Size(65, 20);
            label12.TabIndex = 67;
            label12.Text = "Mark Up";
            // 
            // SellingPriceLabel
            // 
            SellingPriceLabel.AutoSize = true;
            SellingPriceLabel.Location = new Point(47, 728);
            SellingPriceLabel.Name = "SellingPriceLabel";
            SellingPriceLabel.Size = new Size(90, 20);
            SellingPriceLabel.TabIndex = 70;
            SellingPriceLabel.Text = "Selling Price";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(47, 708);
            label5.Name = "label5";
            label5.Size = new Size(90, 20);
            label5.TabIndex = 69;
            label5.Text = "Selling Price";
            // 
            // TableLayoutPanel2
            // 
            TableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TableLayoutPanel2.ColumnCount = 1;
            TableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 649F));
            TableLayoutPanel2.Controls.Add(itmdgv, 0, 0);
            TableLayoutPanel2.Location = new Point(286, 87);
            TableLayoutPanel2.Margin = new Padding(5, 4, 5, 4);
            TableLayoutPanel2.Name = "TableLayoutPanel2";
            TableLayoutPanel2.RowCount = 1;
            TableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 9.180327F));
            TableLayoutPanel2.Size = new Size(649, 647);
            TableLayoutPanel2.TabIndex = 71;
            // 
            // itmdgv
            // 
            itmdgv.AllowUserToAddRows = false;
            itmdgv.AllowUserToDeleteRows = false;
            itmdgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            itmdgv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            itmdgv.BackgroundColor = Color.CornflowerBlue;
            itmdgv.BorderStyle = BorderStyle.None;
            itmdgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            itmdgv.DefaultCellStyle = dataGridViewCellStyle2;
            itmdgv.Dock = DockStyle.Fill;
            itmdgv.Location = new Point(5, 4);
            itmdgv.Margin = new Padding(5, 4, 5, 4);
            itmdgv.Name = "itmdgv";
            itmdgv.ReadOnly = true;
            itmdgv.RowHeadersVisible = false;
            itmdgv.RowHeadersWidth = 51;
            itmdgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            itmdgv.Size = new Size(639, 639);
            itmdgv.TabIndex = 3;
            // 
            // progressBar1
            // 
            progressBar1.Dock = DockStyle.Top;
            progressBar1.Location = new Point(0, 0);
            progressBar1.Margin = new Padding(3, 4, 3, 4);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(959, 7);
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.TabIndex = 98;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 6;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel1.Controls.Add(GotoLast, 5, 0);
            tableLayoutPanel1.Controls.Add(GotoNext, 4, 0);
            tableLayoutPanel1.Controls.Add(GotoPrevious, 1, 0);
            tableLayoutPanel1.Controls.Add(CurrentPageTextBox, 2, 0);
            tableLayoutPanel1.Controls.Add(GotoFirst, 0, 0);
            tableLayoutPanel1.Controls.Add(TotalPagesLabel, 3, 0);
            tableLayoutPanel1.Location = new Point(618, 741);
            tableLayoutPanel1.Margin = new Padding(5, 4, 5, 4);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new Size(312, 31);
            tableLayoutPanel1.TabIndex = 99;
            // 
            // GotoLast
            // 
            GotoLast.Dock = DockStyle.Fill;
            GotoLast.Image = Properties.Resources.GoToLast_16x;
            GotoLast.Location = new Point(265, 4);
            GotoLast.Margin = new Padding(3, 4, 3, 4);
            GotoLast.Name = "GotoLast";
            GotoLast.Size = new Size(44, 23);
            GotoLast.TabIndex = 11;
            GotoLast.TabStop = false;
            GotoLast.Click += GotoLast_Click;
            // 
            // GotoNext
            // 
            GotoNext.Dock = DockStyle.Fill;
            GotoNext.Image = Properties.Resources.Next_16x;
            GotoNext.Location = new Point(219, 4);
            GotoNext.Margin = new Padding(3, 4, 3, 4);
            GotoNext.Name = "GotoNext";
            GotoNext.Size = new Size(40, 23);
            GotoNext.TabIndex = 10;
            GotoNext.TabStop = false;
            GotoNext.Click += GotoNext_Click;
            // 
            // GotoPrevious
            // 
            GotoPrevious.Dock = DockStyle.Fill;
            GotoPrevious.Image = Properties.Resources.Previous_16x;
            GotoPrevious.Location = new Point(49, 4);
            GotoPrevious.Margin = new Padding(3, 4, 3, 4);
            GotoPrevious.Name = "GotoPrevious";
            GotoPrevious.Size = new Size(40, 23);
            GotoPrevious.TabIndex = 9;
            GotoPrevious.TabStop = false;
            GotoPrevious.Click += GotoPrevious_Click;
            // 
            // CurrentPageTextBox
            // 
            CurrentPageTextBox.BorderStyle = BorderStyle.None;
            CurrentPageTextBox.Dock = DockStyle.Fill;
            CurrentPageTextBox.Enabled = false;
            CurrentPageTextBox.Font = new Font("Microsoft Sans Serif", 10F);
            CurrentPageTextBox.Location = new Point(92, 4);
            CurrentPageTextBox.Margin = new Padding(0, 4, 0, 0);
            CurrentPageTextBox.Name = "CurrentPageTextBox";
            CurrentPageTextBox.Size = new Size(46, 19);
            CurrentPageTextBox.TabIndex = 6;
            // 
            // GotoFirst
            // 
            GotoFirst.Dock = DockStyle.Fill;
            GotoFirst.Image = Properties.Resources.GoToFirst_16x;
            GotoFirst.Location = new Point(3, 4);
            GotoFirst.Margin = new Padding(3, 4, 3, 4);
            GotoFirst.Name = "GotoFirst";
            GotoFirst.Size = new Size(40, 23);
            GotoFirst.TabIndex = 8;
            GotoFirst.TabStop = false;
            GotoFirst.Click += GotoFirst_Click;
            // 
            // TotalPagesLabel
            // 
            TotalPagesLabel.AutoSize = true;
            TotalPagesLabel.Dock = DockStyle.Fill;
            TotalPagesLabel.Font = new Font("Segoe UI", 10F);
            TotalPagesLabel.Location = new Point(141, 0);
            TotalPagesLabel.Name = "TotalPagesLabel";
            TotalPagesLabel.Size = new Size(72, 31);
            TotalPagesLabel.TabIndex = 12;
            TotalPagesLabel.Text = "of 1";
            // 
            // ToolStrip2
            // 
            ToolStrip2.ImageScalingSize = new Size(20, 20);
            ToolStrip2.Items.AddRange(new ToolStripItem[] { ToolStripSeparator3, RefreshToolStripButton, ToolStripLabel2 });
            ToolStrip2.Location = new Point(0, 7);
            ToolStrip2.Name = "ToolStrip2";
            ToolStrip2.Size = new Size(959, 27);
            ToolStrip2.TabIndex = 100;
            ToolStrip2.Text = "ToolStrip2";
            // 
            // ToolStripSeparator3
            // 
            ToolStripSeparator3.Name = "ToolStripSeparator3";
            ToolStripSeparator3.Size = new Size(6, 27);
            // 
            // RefreshToolStripButton
            // 
            RefreshToolStripButton.Image = Properties.Resources.Refresh_greyThin_16x;
            RefreshToolStripButton.ImageTransparentColor = Color.Magenta;
            RefreshToolStripButton.Name = "RefreshToolStripButton";
            RefreshToolStripButton.Padding = new Padding(10, 0, 10, 0);
            RefreshToolStripButton.Size = new Size(102, 24);
            RefreshToolStripButton.Text = "Refresh";
            RefreshToolStripButton.ToolTipText = "Refresh";
            RefreshToolStripButton.Click += RefreshToolStripButton_Click;
            // 
            // ToolStripLabel2
            // 
            ToolStripLabel2.Name = "ToolStripLabel2";
            ToolStripLabel2.Size = new Size(76, 24);
            ToolStripLabel2.Text = "Start Date";
            // 
            // ViewInventoryItemControl
            // 
            AutoScaleDimensions = new SizeF(8F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.RoyalBlue;
            Controls.Add(ToolStrip2);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(progressBar1);
            Controls.Add(TableLayoutPanel2);
            Controls.Add(SellingPriceLabel);
            Controls.Add(label5);
            Controls.Add(MarkUpLabel);
            Controls.Add(label12);
            Controls.Add(CostPriceLabel);
            Controls.Add(label11);
            Controls.Add(ExpiryDateLabel);
            Controls.Add(label10);
            Controls.Add(ManufacturingDateLabel);
            Controls.Add(label9);
            Controls.Add(BatchNoLabel);
            Controls.Add(label8);
            Controls.Add(BarcodePictureBox);
            Controls.Add(GroupLabel);
            Controls.Add(MarketerLabel);
            Controls.Add(ManufacturerLabel);
            Controls.Add(OtherInfoLabel);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(ComponentsLabel);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(ItemNameLabel);
            Margin = new Padding(3, 4, 3, 4);
            Name = "ViewInventoryItemControl";
            Size = new Size(959, 787);
            ((System.ComponentModel.ISupportInitialize)BarcodePictureBox).EndInit();
            TableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)itmdgv).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)GotoLast).EndInit();
            ((System.ComponentModel.ISupportInitialize)GotoNext).EndInit();
            ((System.ComponentModel.ISupportInitialize)GotoPrevious).EndInit();
            ((System.ComponentModel.ISupportInitialize)GotoFirst).EndInit();
            ToolStrip2.ResumeLayout(false);
            ToolStrip2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();


        }
    }
}
