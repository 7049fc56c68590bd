using System.Windows.Forms;
using Veltetec.oComponent;

namespace Veltetec.oTool
{
    partial class CrossRulesetting
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrossRulesetting));
            this.lbbtColorPick = new System.Windows.Forms.Label();
            this.lbCrossRuleParent = new System.Windows.Forms.Label();
            this.lbSetCrossRuleFontSize = new System.Windows.Forms.Label();
            this.ck_crossRulese_visble = new System.Windows.Forms.CheckBox();
            this.btSetCrossRuleFontSize = new Veltetec.oComponent.TipButton();
            this.teCrossRuleParent = new Veltetec.oComponent.TrackEditBarEx();
            this.btCrossRule = new Veltetec.oComponent.TipButton();
            this.colorControl1 = new Veltetec.oComponent.ColorControl();
            this.SuspendLayout();
            // 
            // lbbtColorPick
            // 
            this.lbbtColorPick.AutoSize = true;
            this.lbbtColorPick.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lbbtColorPick.Location = new System.Drawing.Point(9, 161);
            this.lbbtColorPick.Name = "lbbtColorPick";
            this.lbbtColorPick.Size = new System.Drawing.Size(29, 12);
            this.lbbtColorPick.TabIndex = 34;
            this.lbbtColorPick.Text = "颜色";
            // 
            // lbCrossRuleParent
            // 
            this.lbCrossRuleParent.AutoSize = true;
            this.lbCrossRuleParent.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lbCrossRuleParent.Location = new System.Drawing.Point(13, 111);
            this.lbCrossRuleParent.Name = "lbCrossRuleParent";
            this.lbCrossRuleParent.Size = new System.Drawing.Size(41, 12);
            this.lbCrossRuleParent.TabIndex = 37;
            this.lbCrossRuleParent.Text = "透明度";
            // 
            // lbSetCrossRuleFontSize
            // 
            this.lbSetCrossRuleFontSize.AutoSize = true;
            this.lbSetCrossRuleFontSize.ForeColor = System.Drawing.Color.White;
            this.lbSetCrossRuleFontSize.Location = new System.Drawing.Point(17, 60);
            this.lbSetCrossRuleFontSize.Name = "lbSetCrossRuleFontSize";
            this.lbSetCrossRuleFontSize.Size = new System.Drawing.Size(29, 12);
            this.lbSetCrossRuleFontSize.TabIndex = 40;
            this.lbSetCrossRuleFontSize.Text = "字体";
            // 
            // ck_crossRulese_visble
            // 
            this.ck_crossRulese_visble.AutoSize = true;
            this.ck_crossRulese_visble.Location = new System.Drawing.Point(13, 238);
            this.ck_crossRulese_visble.Name = "ck_crossRulese_visble";
            this.ck_crossRulese_visble.Size = new System.Drawing.Size(78, 16);
            this.ck_crossRulese_visble.TabIndex = 41;
            this.ck_crossRulese_visble.Text = "隐藏刻度1";
            this.ck_crossRulese_visble.UseVisualStyleBackColor = true;
            this.ck_crossRulese_visble.Visible = false;
            // 
            // btSetCrossRuleFontSize
            // 
            this.btSetCrossRuleFontSize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btSetCrossRuleFontSize.ExclusionContainer = this;
            this.btSetCrossRuleFontSize.ForeColor = System.Drawing.Color.White;
            this.btSetCrossRuleFontSize.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btSetCrossRuleFontSize.ImageDefault")));
            this.btSetCrossRuleFontSize.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btSetCrossRuleFontSize.ImageDisable")));
            this.btSetCrossRuleFontSize.ImageOver = ((System.Drawing.Image)(resources.GetObject("btSetCrossRuleFontSize.ImageOver")));
            this.btSetCrossRuleFontSize.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.btSetCrossRuleFontSize.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btSetCrossRuleFontSize.ImageSelect")));
            this.btSetCrossRuleFontSize.Location = new System.Drawing.Point(36, 75);
            this.btSetCrossRuleFontSize.Name = "btSetCrossRuleFontSize";
            this.btSetCrossRuleFontSize.Size = new System.Drawing.Size(30, 30);
            this.btSetCrossRuleFontSize.TabIndex = 39;
            this.btSetCrossRuleFontSize.Text = "TipButton1";
            // 
            // teCrossRuleParent
            // 
            this.teCrossRuleParent.BackColor = System.Drawing.Color.Black;
            this.teCrossRuleParent.ForeColor = System.Drawing.Color.White;
            this.teCrossRuleParent.Location = new System.Drawing.Point(36, 127);
            this.teCrossRuleParent.Max = 100;
            this.teCrossRuleParent.MinimumSize = new System.Drawing.Size(100, 20);
            this.teCrossRuleParent.Name = "teCrossRuleParent";
            this.teCrossRuleParent.Percent = 1F;
            this.teCrossRuleParent.PercentMode = true;
            this.teCrossRuleParent.Size = new System.Drawing.Size(155, 20);
            this.teCrossRuleParent.TabIndex = 38;
            this.teCrossRuleParent.Value = 100;
            this.teCrossRuleParent.ValueText = "100";
            // 
            // btCrossRule
            // 
            this.btCrossRule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btCrossRule.ExclusionContainer = this;
            this.btCrossRule.ForeColor = System.Drawing.Color.White;
            this.btCrossRule.ImageDefault = ((System.Drawing.Image)(resources.GetObject("btCrossRule.ImageDefault")));
            this.btCrossRule.ImageDisable = ((System.Drawing.Image)(resources.GetObject("btCrossRule.ImageDisable")));
            this.btCrossRule.ImageOver = ((System.Drawing.Image)(resources.GetObject("btCrossRule.ImageOver")));
            this.btCrossRule.ImageRect = new System.Drawing.Rectangle(0, 0, 30, 30);
            this.btCrossRule.ImageSelect = ((System.Drawing.Image)(resources.GetObject("btCrossRule.ImageSelect")));
            this.btCrossRule.Location = new System.Drawing.Point(18, 16);
            this.btCrossRule.Name = "btCrossRule";
            this.btCrossRule.SelfLocking = true;
            this.btCrossRule.Size = new System.Drawing.Size(30, 30);
            this.btCrossRule.TabIndex = 36;
            this.btCrossRule.Text = "TipButton1";
            // 
            // colorControl1
            // 
            this.colorControl1.BackColor = System.Drawing.Color.Black;
            this.colorControl1.Location = new System.Drawing.Point(13, 175);
            this.colorControl1.Name = "colorControl1";
            this.colorControl1.SelectedColor = System.Drawing.Color.Black;
            this.colorControl1.Size = new System.Drawing.Size(173, 42);
            this.colorControl1.TabIndex = 35;
            this.colorControl1.Tiltle = "编辑颜色";
            // 
            // CrossRulesetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ck_crossRulese_visble);
            this.Controls.Add(this.lbSetCrossRuleFontSize);
            this.Controls.Add(this.btSetCrossRuleFontSize);
            this.Controls.Add(this.teCrossRuleParent);
            this.Controls.Add(this.lbCrossRuleParent);
            this.Controls.Add(this.btCrossRule);
            this.Controls.Add(this.colorControl1);
            this.Controls.Add(this.lbbtColorPick);
            this.Name = "CrossRulesetting";
            this.Size = new System.Drawing.Size(247, 424);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        public CheckBox ck_crossRulese_visble;
        private Label lbbtColorPick;
        private ColorControl colorControl1;
        private TipButton btCrossRule;
        private TrackEditBarEx teCrossRuleParent;
        private Label lbCrossRuleParent;
        private Label lbSetCrossRuleFontSize;
        private TipButton btSetCrossRuleFontSize;
    }
}
