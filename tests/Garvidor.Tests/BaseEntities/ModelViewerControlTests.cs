using System.Collections.Generic;
using System.Windows.Forms;
using Garvidor.Common.BaseEntities.UI;
using Xunit;

namespace Garvidor.Tests.BaseEntities
{
    public class ModelViewerControlTests
    {
        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                    yield return child;
            }
        }

        [Fact]
        public void ModelViewer_InAForm_ShowsTheModelAndGivesTheSelectedExpression()
        {
            string expression = null;
            using (Form form = new Form())
            {
                ModelViewerControl viewer = new ModelViewerControl();
                form.Controls.Add(viewer);
                viewer.ExpressionChanged += args => expression = args.NewExpression;
                form.Show();
                viewer.RootType = typeof(Order);

                TreeView tree = null;
                foreach (Control c in viewer.Controls)
                    if (c is TreeView)
                        tree = (TreeView)c;
                List<TreeNode> nodes = new List<TreeNode>(All(tree.Nodes));
                TreeNode qty = nodes.Find(n => n.Parent != null && n.Parent.Text.StartsWith("Lines") && n.Text.StartsWith("Qty"));
                Assert.NotNull(qty);
                tree.SelectedNode = qty;
                Application.DoEvents();
                form.Close();
            }
            Assert.Equal("$Document.Order.Lines[].Qty", expression);
        }

        [Fact]
        public void ModelViewer_OpensTheAssessmentModel()
        {
            using (Form form = new Form())
            {
                ModelViewerControl viewer = new ModelViewerControl();
                form.Controls.Add(viewer);
                form.Show();
                viewer.RootType = typeof(Garvidor.Enterprise.Entities.AssessmentDocument);

                TreeView tree = null;
                foreach (Control c in viewer.Controls)
                    if (c is TreeView)
                        tree = (TreeView)c;
                Assert.Contains(All(tree.Nodes), n => n.Text.StartsWith("SalvagePart"));
                form.Close();
            }
        }
    }
}
