/*
 * Builds a launcher grid from plug-in assemblies. On load it loads every file in the modules
 * folder under the application path, creates an instance of each type whose direct base type is
 * named ModuleBase, and adds a square button for it, laid out in rows. Each button keeps its
 * module in Tag. A click checks registration and then opens the module's form as a maximized child
 * of this form's MDI parent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using LordeNix.Controls;

namespace LordeNix.UI
{
    public partial class FrmModuleList : Form
    {
        List<NoFocusCueButton> _moduleButtonList = new List<NoFocusCueButton>();

        public FrmModuleList()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 加载模块目录下的所有模块
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmModuleList_Load(object sender, EventArgs e)
        {
            string moduleBasePath = string.Format (@"{0}modules", Common.ApplicationPath);

            DirectoryInfo moduleDir = new DirectoryInfo(moduleBasePath);
            // Every file is tried regardless of extension. A file that fails to load, or any
            // exception while creating or placing its modules, lands in the empty catch and skips
            // the rest of that file.
            foreach (FileInfo file in moduleDir.GetFiles())
            {
                try
                {
                    Assembly assembly = Assembly.LoadFrom(file.FullName);

                    if (assembly == null)
                        continue;
                    Type[] types = assembly.GetTypes();
                    foreach (Type type in types)
                    {
                        // Only the direct base type's simple name is compared, so a class that
                        // derives from a ModuleBase subclass gets no button.
                        if (type.BaseType != null && type.BaseType.Name.CompareTo("ModuleBase") == 0)
                        {
                            ModuleBase module = Activator.CreateInstance(type) as ModuleBase;
                            CreateModuleButton(module);
                        }
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// 增加模块入口
        /// </summary>
        /// <param name="module">模块</param>
        private NoFocusCueButton CreateModuleButton(ModuleBase module)
        {
            int x = 0;
            int y = 0;

            int count = _moduleButtonList.Count;
            // The grid uses 100-pixel cells with a 30-pixel left margin. With a Width of 472, cols
            // is 4, so the sixth button (count 5) goes to x 130, y 150. Width must be at least
            // 160, or cols is zero and the modulo throws.
            int cols = (Width - 60) / 100;
            x = 30 + 100 * (count % cols);
            y = 50 + 100 * (count / cols);

            NoFocusCueButton button = new NoFocusCueButton();
            button.FlatAppearance.BorderColor = System.Drawing.Color.White;
            button.FlatAppearance.BorderSize = 1;
            button.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
            button.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(246, 243, 234);
            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            button.Name = string.Format("btn{0}", module.GetType().Name);
            button.Size = new System.Drawing.Size(85, 85);
            button.TabIndex = 0;
            button.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            button.UseVisualStyleBackColor = true;

            button.Text = module.GetModuleName();
            button.Image = module.GetModuleIcon();
            button.Tag = module;
            button.Location = new Point(x, y);
            button.Click += new EventHandler(moduleButton_Click);
            // Setting Parent adds the button to this form's Controls collection.
            button.Parent = this;
            button.Show();
            _moduleButtonList.Add(button);
            return button;
        }

        void moduleButton_Click(object sender, EventArgs e)
        {
            Button buttonSender = sender as Button;
            ModuleBase module = buttonSender.Tag as ModuleBase;

            // A module marked as needing registration is blocked only when the program is neither
            // in trial mode nor registered.
            if (!Common.IsTrial && !Common.IsRegistered && module.IsRegerestedModule)
            {
                MessageBox.Show(@"只有注册用户才能使用此功能！");
                return;
            }

            Form frm = module.GetModuleForm("MODULE_AUTH_KEY_PLACEHOLDER");
            // The module form opens as a child of this form's MDI parent, not of this form.
            frm.MdiParent = this.MdiParent;
            frm.WindowState = FormWindowState.Maximized;
            frm.Show();
        }
     }
}
