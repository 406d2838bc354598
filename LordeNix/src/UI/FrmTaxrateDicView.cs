/*
 * Form that shows the tax item hierarchy from Common.Taxrates as a tree and, for the selected
 * node, its rate per taxpayer type in a grid. On load the visible buttons are chosen from the
 * current user's type, then the tree is built. Import and update each run a tool inside a modal
 * FrmLogShow, then open FrmManageCostItem for cost items whose taxrate_id is null, and finally
 * rebuild the tree. In select mode, double-clicking a leaf item closes the form with OK, and
 * SelectedTaxrateItem returns that item.
 */
using System;
using System.Windows.Forms;
using LordeNix.BaseObject;
using LordeNix;
using LordeNix.Tools;
using LordeNix.UI;


namespace LordeNix.UI
{
    public partial class FrmTaxrateDicView : Form
    {   
        /// <summary>
        /// 税率查看窗口
        /// </summary>
        public FrmTaxrateDicView()
        {
            InitializeComponent();
            // Load reads IsSelectMode, so callers must set it after construction and before the
            // form is shown.
            this.IsSelectMode = false;
        }

        #region 属性
        private bool _isSelectMode = false;
        /// <summary>
        /// 可进行选择
        /// </summary>
        public bool IsSelectMode
        {
            get { return _isSelectMode;  }
            set { _isSelectMode = value;  }
        }

        /// <summary>
        /// Set on any double-click on a node, in select mode or not, and kept when the form closes.
        /// </summary>
        private TaxrateItemObject _selectedTaxrateItem = null;
        /// <summary>
        /// 当前选择的税率
        /// </summary>
        public TaxrateItemObject SelectedTaxrateItem
        {
            get { return _selectedTaxrateItem; }
        } 
        #endregion

        private void FrmTaxrateDicView_Load(object sender, EventArgs e)
        {
            // System users get Import and Export, all other users only Update; ImportLog and
            // UpdateLog stay hidden for everyone.
            if (Common.CurrentUser.Type == UserObject.UserType.System)
            {
                this.btnImport.Visible = true;
                this.btnExport.Visible = true;
                this.btnImportLog.Visible = false;
                this.btnUpdate.Visible = false;
                this.btnUpdateLog.Visible = false;
            }
            else
            {
                this.btnImport.Visible = false;
                this.btnExport.Visible = false;
                this.btnImportLog.Visible = false;
                this.btnUpdate.Visible = true;
                this.btnUpdateLog.Visible = false;
            }
            // Checked after the role choice, so select mode hides Update for every user type.
            if (IsSelectMode)
            {
                this.btnUpdate.Visible = false;
            }
            this.LoadTaxrateDic();
        }

        /// <summary>
        /// 装载税率字典
        /// </summary>
        private void LoadTaxrateDic()
        {
            #region 清除现有状态
            // Cleared first so a reload after an import or update does not duplicate nodes.
            this.treeViewTaxrateItem.Nodes.Clear();
            #endregion

            //装载
            CALROLINObjectDictionary<TaxrateItemObject> taxrateItemDic = Common.Taxrates;
            // A null cache leaves the tree empty.
            if (null == taxrateItemDic)
            {
                return;
            }

            if (taxrateItemDic.Count > 0)
            {
                foreach (TaxrateItemObject item in taxrateItemDic)
                {
                    // Only items whose ParentItemID is exactly "" become roots; everything below
                    // them comes from each item's Childs through ShowTaxrateTree.
                    if (item.ParentItemID == "")
                    {
                        System.Windows.Forms.TreeNode costItemNode = new System.Windows.Forms.TreeNode(item.TaxrateItemShowName);
                        costItemNode.Tag = item;
                        this.treeViewTaxrateItem.Nodes.Add(costItemNode);
                        this.ShowTaxrateTree(ref costItemNode);
                    }
                }
            }
        }

        /// <summary>
        /// 显示税目树
        /// </summary>
        private void ShowTaxrateTree(ref TreeNode treeNode)
        {
            // Each node's Tag holds its TaxrateItemObject; the recursion goes one level deeper per
            // Childs level, so the tree's depth matches the item hierarchy.
            TaxrateItemObject taxrateItem = (TaxrateItemObject)treeNode.Tag;
            if (null != taxrateItem)
            {
                if (taxrateItem.Childs.Count > 0)
                {
                    System.Windows.Forms.TreeNode costItemNode;
                    foreach (TaxrateItemObject item in taxrateItem.Childs)
                    {
                        costItemNode = new System.Windows.Forms.TreeNode(item.TaxrateItemShowName);
                        costItemNode.Tag = item;
                        treeNode.Nodes.Add(costItemNode);
                        this.ShowTaxrateTree(ref costItemNode);
                    }
                }
            }
        }

        /// <summary>
        /// 导入税率
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            FrmLogShow frmLog = new FrmLogShow(new ImportTaxrateLaw());
            // ShowDialog blocks until the log window is closed, so the check below runs after the
            // user closes it.
            frmLog.ShowDialog();
            //重新更新缓存
            CALROLINObjectDictionary<CostItemObject> costItems=Common.GetCostItemList("WHERE r.taxrate_id ISNULL");
            if (costItems.Count > 0)
            {
                MessageBox.Show("税率字典导入后，有成本项目所关联的税目已经失效。请重新配置。");
                FrmManageCostItem frmCostItem = new FrmManageCostItem(costItems);
                frmCostItem.ShowDialog();
            }
            // The tree is rebuilt last, after any cost item changes, so it shows the current
            // Common.Taxrates.
            this.LoadTaxrateDic();
        }

        /// <summary>
        /// 更新税率
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Same sequence as import: run the tool, check for unlinked cost items, reload the
            // tree.
            FrmLogShow frmLog = new FrmLogShow(new UpdateTaxrateDic());
            frmLog.ShowDialog();
            //重新更新缓存
            CALROLINObjectDictionary<CostItemObject> costItems=Common.GetCostItemList("WHERE r.taxrate_id ISNULL");
            if (costItems.Count > 0)
            {
                MessageBox.Show("税率字典更新后，有成本项目所关联的税目已经失效。请重新配置。");
                FrmManageCostItem frmCostItem = new FrmManageCostItem(costItems);
                frmCostItem.ShowDialog();
            }
            this.LoadTaxrateDic();
        }

        /// <summary>
        /// 选择税率项目
        /// </summary>
        private void treeViewTaxrateItem_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //清除当前状态
            this.dataGridViewTaxrate.Rows.Clear();

            // The grid was already cleared, so a missing node or item leaves it empty.
            if (null==e.Node)
            {
                return;
            }

            TaxrateItemObject taxrateItem = (TaxrateItemObject)e.Node.Tag;
            if (null == taxrateItem)
            {
                return;
            }

            if (taxrateItem.Taxrates.Count > 0)
            {
                int rowIndexOfData;
                DataGridViewRow row;
                foreach (TaxpayerTaxrateObject taxrate in taxrateItem.Taxrates)
                {
                    // Rows.Add() returns the new row's index, which is used to fill its cells by
                    // column name.
                    rowIndexOfData = this.dataGridViewTaxrate.Rows.Add();
                    row = this.dataGridViewTaxrate.Rows[rowIndexOfData];
                    row.Cells["colTaxpayerTypeName"].Value = taxrate.TaxpayerType;
                    row.Cells["colTaxrateValue"].Value = taxrate.TaxrateLevel;
                }
            }
        }

        private void treeViewTaxrateItem_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //获取选择的税目
            if (null != e.Node)
            {
                // The cast relies on every node's Tag being a TaxrateItemObject, which
                // LoadTaxrateDic and ShowTaxrateTree ensure.
                this._selectedTaxrateItem = (TaxrateItemObject)e.Node.Tag;
            }
            // Only leaf items end the selection; double-clicking a branch leaves the dialog open.
            if (IsSelectMode && null != this._selectedTaxrateItem && this._selectedTaxrateItem.IsLeafItem)
            {
                // Setting DialogResult makes a modal ShowDialog call return OK to the caller.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }

        }

        /// <summary>
        /// 导出税率字典
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Unlike import and update, no cost item check or tree reload follows the export.
            FrmLogShow frmLog = new FrmLogShow(new ExportTaxrateDic());
            frmLog.ShowDialog();
        }

        /// <summary>
        /// 查看更新记录
        /// </summary>
        private void btnUpdateLog_Click(object sender, EventArgs e)
        {
            
        }
    }
}
