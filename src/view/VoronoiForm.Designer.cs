namespace vs.com.galretro.dds.util.voronoi.view
{
    partial class VoronoiForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbxVisialization = new System.Windows.Forms.PictureBox();
            this.btnRebuild = new System.Windows.Forms.Button();
            this.grpDiagram = new System.Windows.Forms.GroupBox();
            this.rbtDelaunay = new System.Windows.Forms.RadioButton();
            this.rbtVoronoi = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVisialization)).BeginInit();
            this.grpDiagram.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbxVisialization
            // 
            this.pbxVisialization.Location = new System.Drawing.Point(12, 49);
            this.pbxVisialization.Name = "pbxVisialization";
            this.pbxVisialization.Size = new System.Drawing.Size(640, 443);
            this.pbxVisialization.TabIndex = 0;
            this.pbxVisialization.TabStop = false;
            // 
            // btnRebuild
            // 
            this.btnRebuild.Location = new System.Drawing.Point(12, 16);
            this.btnRebuild.Name = "btnRebuild";
            this.btnRebuild.Size = new System.Drawing.Size(83, 22);
            this.btnRebuild.TabIndex = 1;
            this.btnRebuild.Text = "Regenerate";
            this.btnRebuild.UseVisualStyleBackColor = true;
            this.btnRebuild.Click += new System.EventHandler(this.btnRebuild_Click);
            // 
            // grpDiagram
            // 
            this.grpDiagram.Controls.Add(this.rbtDelaunay);
            this.grpDiagram.Controls.Add(this.rbtVoronoi);
            this.grpDiagram.Location = new System.Drawing.Point(111, 7);
            this.grpDiagram.Name = "grpDiagram";
            this.grpDiagram.Size = new System.Drawing.Size(541, 36);
            this.grpDiagram.TabIndex = 2;
            this.grpDiagram.TabStop = false;
            // 
            // rbtDelaunay
            // 
            this.rbtDelaunay.AutoSize = true;
            this.rbtDelaunay.Checked = true;
            this.rbtDelaunay.Location = new System.Drawing.Point(200, 15);
            this.rbtDelaunay.Name = "rbtDelaunay";
            this.rbtDelaunay.Size = new System.Drawing.Size(67, 16);
            this.rbtDelaunay.TabIndex = 1;
            this.rbtDelaunay.TabStop = true;
            this.rbtDelaunay.Text = "Delaunay";
            this.rbtDelaunay.UseVisualStyleBackColor = true;
            this.rbtDelaunay.CheckedChanged += new System.EventHandler(this.rbtDelaunay_CheckedChanged);
            // 
            // rbtVoronoi
            // 
            this.rbtVoronoi.AutoSize = true;
            this.rbtVoronoi.Location = new System.Drawing.Point(6, 15);
            this.rbtVoronoi.Name = "rbtVoronoi";
            this.rbtVoronoi.Size = new System.Drawing.Size(62, 16);
            this.rbtVoronoi.TabIndex = 0;
            this.rbtVoronoi.Text = "Voronoi";
            this.rbtVoronoi.UseVisualStyleBackColor = true;
            this.rbtVoronoi.CheckedChanged += new System.EventHandler(this.rbtVoronoi_CheckedChanged);
            // 
            // VoronoiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 500);
            this.Controls.Add(this.grpDiagram);
            this.Controls.Add(this.btnRebuild);
            this.Controls.Add(this.pbxVisialization);
            this.Name = "VoronoiForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Voronoi/Delaunay Visualization";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pbxVisialization)).EndInit();
            this.grpDiagram.ResumeLayout(false);
            this.grpDiagram.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbxVisialization;
        private System.Windows.Forms.Button btnRebuild;
        private System.Windows.Forms.GroupBox grpDiagram;
        private System.Windows.Forms.RadioButton rbtDelaunay;
        private System.Windows.Forms.RadioButton rbtVoronoi;
    }
}
