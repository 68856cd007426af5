/*
 * A bordered overlay that holds one object of type T and a button. Clicking the button changes its
 * caption and raises Selected with that object. The object is fixed in the constructor and cannot
 * be changed afterwards.
 */
using System;
using System.Windows.Forms;

namespace QRCodeTools
{
    /// <summary>
    /// 选中框
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class SelectRectangle<T> : BorderRectangle where T : class
    {
        private Button SelectButton;
        private T linktarget;
        public event Action<T> Selected;
        private System.ComponentModel.IContainer components = null;
        public SelectRectangle(T linkObject)
        {
            linktarget = linkObject;
            InitializeComponent();
            this.SuspendLayout();
            // AutoSize makes the button fit its caption; with no location set it sits at the
            // rectangle's top-left corner.
            SelectButton = new Button() { Name = "SelectButton", Text = "选择此二维码", AutoSize = true };
            SelectButton.UseVisualStyleBackColor = true;
            SelectButton.Click += SelectButton_Click;
            //添加进窗口
            Controls.Add(SelectButton);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// 点击按钮触发选择回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectButton_Click(object sender, EventArgs e)
        {
            SelectButton.Text = "OH!";
            // Passes the object given to the constructor, which may be null.
            Selected?.Invoke(linktarget);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
