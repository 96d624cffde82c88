/*
 * Builds a tree of the entities, associations and attributes reachable from a document or root
 * entity type, and turns the selected node into a dotted navigation expression. Setting RootType
 * creates the type by reflection and calls EnumerateDocumentSchema, which adds a root node and
 * then recursively adds association nodes and attribute nodes. Each node stores a BranchInfo with
 * its expression and type. Selecting a node copies that pair into the current Expression and
 * EntityType, shows the expression in the text box and raises ExpressionChanged; typing in the box
 * raises it again. ExpressionPrefix and AppendRootEntity are read only while the tree is built, so
 * set them before RootType.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvidor.Common.BaseEntities.UI
{
	public class ModelViewerControl : System.Windows.Forms.UserControl
	{
		public delegate void ExpressionChangedHandler(ExpressionChangedArgs args);
		/// <summary>
		/// Payload kept in TreeNode.Tag. Every node this control creates gets one, and
		/// m_modelTree_AfterSelect depends on that.
		/// </summary>
		internal class BranchInfo
		{
			public string Expression;
			public System.Type EntityType;
			public BranchInfo(string expression,System.Type entityType)
			{
				EntityType = entityType;
				Expression = expression;
			}
		} 

		private System.Windows.Forms.TreeView m_modelTree;

		private System.Windows.Forms.Button m_findButton;
		private System.Windows.Forms.TextBox m_findText;
		private System.Windows.Forms.TextBox m_expressionTextBox;

		public event ExpressionChangedHandler ExpressionChanged;


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ImageList imageList1;
		private System.Type m_rootType = null;
		/// <summary>
		/// Starts empty; m_entityType stays null until a node is selected.
		/// </summary>
		private string m_expression=""; 
		private System.Type m_entityType = null;

		/// <summary>
		/// First segment of every expression the tree produces.
		/// </summary>
		private string m_expressionPrefix="$Document";
		private bool m_appendRootEntity = true;

		public ModelViewerControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public System.Type EntityType
		{
			get {return m_entityType;}
		}

		public string Expression
		{
			get {return m_expression;}
			// Assigning the text box also runs m_expressionTextBox_TextChanged whenever the text
			// changes, so setting this property raises ExpressionChanged with the current
			// EntityType.
			set 
			{
				m_expression = value;
				m_expressionTextBox.Text = value;
			}
		}

		public System.Type RootType
		{
			get {return m_rootType;}
			// Setting null leaves the previous tree in place, because the tree is only cleared
			// inside EnumerateDocumentSchema.
			set 
			{
				m_rootType = value;
				if (m_rootType != null)
					EnumerateDocumentSchema(m_rootType);
			}
		} 

		public string ExpressionPrefix
		{
			get {return m_expressionPrefix;}
			set {m_expressionPrefix = value;}
		}
		public bool AppendRootEntity
		{
			get {return m_appendRootEntity;}
			set {m_appendRootEntity = value;}
		}

		#region Overrides
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Schema Enumeration

		/// <summary>
		/// Example: prefix "$Document" and root entity Order give "$Document.Order" when
		/// AppendRootEntity is true, and "$Document" when it is false. The type needs a public
		/// parameterless constructor. Every failure, including a type with the wrong base class,
		/// reaches the caller wrapped in an outer Exception.
		/// </summary>
		private void EnumerateDocumentSchema(System.Type documentClassType)
		{
			// if the documentClassType is an EntityDocument then we get the contained root entity
			// else the documentClassType is a DocumentEntity itself so we go with that
			m_modelTree.Nodes.Clear();
			DocumentEntity entity = null;
			try
			{
				if (documentClassType.IsSubclassOf(typeof(EntityDocument)))
				{
					EntityDocument document = (EntityDocument) Activator.CreateInstance(documentClassType);
					entity = document.Root;
				}
				else if (documentClassType.IsSubclassOf(typeof(DocumentEntity)))
				{
					entity = (DocumentEntity) Activator.CreateInstance(documentClassType);
				}
				else
					throw new Exception("ModelViewer documenttype can only be EntityDocument or DocumentEntity derived");

				TreeNode node = new TreeNode(entity.GetType().Name,1,1);
				string parentExpression = ExpressionPrefix;
				if (m_appendRootEntity)
					parentExpression = parentExpression + "." + entity.GetType().Name;
				node.Tag = new BranchInfo(parentExpression,entity.GetType());
				m_modelTree.Nodes.Add(node);
				
				try
				{
					// Associations are added before attributes, so association nodes are listed
					// above attribute nodes. The root starts with recurse true and showOnly false.
					AddClassAssociations(parentExpression,node,entity,true,false);
				}
				catch (Exception e)
				{
					throw new Exception("Exception caught in EnumerateDocumentSchema adding classes",e);
				}
				AddClassAttributes(parentExpression,node,entity);
			}
			catch (Exception e)
			{
				throw new Exception("Exception caught in EnumerateDocumentSchema",e);
			}
		
		}

		/// <summary>
		/// This method recursively adds tree nodes for the source associations of the entity,
		/// labelled with the association name, the class name when it differs, and " *" when the association is a list
		/// </summary>
		private void AddClassAssociations(string parentExpression, TreeNode parentNode, DocumentEntity entity, bool recurse, bool showOnly)
		{
			foreach (Association association in entity.Associated)
			{
				if (association.IsSource)
				{
					// if the class for the association is abstract there must be a subclass that is the implementation class
					// in this case the node should have an additional icon, to indicate this
					// when there is no subclass, then there will be no expansion node as well
					ArrayList implementationTypes = new ArrayList();
					// The class is looked up by name in the assembly and namespace of the type that
					// declares the association. With throwOnError true, an unknown name throws, and
					// EnumerateDocumentSchema wraps that exception.
					System.Type declaring = entity.FindTypeWhereAssociationIntroduced(association.Name);
					System.Type type = declaring.Assembly.GetType(declaring.Namespace + "." + association.ClassName,true);
					if (!type.IsAbstract)
						implementationTypes.Add(type);
					// Every type in the assembly is scanned for each association. IsSubclassOf
					// follows the whole inheritance chain, so indirect non-abstract subclasses are
					// collected too.
					foreach (System.Type tp in entity.GetType().Assembly.GetTypes())
					{
						if (tp != type)
						{
							if (tp.IsSubclassOf(type) && !tp.IsAbstract)
								implementationTypes.Add(tp);
						}
					}
					string asociationString = association.Name;
					if (association.Name != association.ClassName)
						asociationString = asociationString + " (" + association.ClassName + ")";
					if (association.IsList)
						asociationString = asociationString + " *";
					bool shared =  association.Aggregation == AggregationType.Shared;
					TreeNode node = null;
					// An abstract class with no implementations gets no node at all. One
					// implementation gets icon 1, or icon 3 when Shared. Several get icon 2, plus
					// one "<TypeName>" child per implementation.
					if (implementationTypes.Count >= 1)
					{
						if (implementationTypes.Count == 1)
						{
							if (!shared)
								node = new TreeNode(asociationString,1,1);
							else
								node = new TreeNode(asociationString,3,3);
						}
						else
							node = new TreeNode(asociationString,2,2);

						// Example: parent "$Document.Order" with list association Lines gives
						// "$Document.Order.Lines[]", and its attribute Qty becomes
						// "$Document.Order.Lines[].Qty".
						string nodeExpression = parentExpression + "." + association.Name;
						if (association.IsList)
							nodeExpression = nodeExpression + "[]";
						// The tag holds the declared association class, which may be abstract.
						// Implementation sub-nodes share this expression but carry their own type.
						node.Tag = new BranchInfo(nodeExpression,type);
						parentNode.Nodes.Add(node);
						foreach(System.Type tpImplentation in implementationTypes)
						{
							// Every implementation is instantiated, so each one needs a
							// parameterless constructor.
							DocumentEntity subEntity = (DocumentEntity) System.Activator.CreateInstance(tpImplentation);
							if (implementationTypes.Count == 1)
							{

								if (!showOnly)
									AddClassAssociations(nodeExpression, node, subEntity, 
										association.Aggregation==AggregationType.Composite
										, !recurse || IsShownAbove(parentNode, tpImplentation));
								AddClassAttributes(nodeExpression, node, subEntity);
							}
							else
							{
								asociationString = "<" + tpImplentation.Name + ">";
								TreeNode subNode = new TreeNode(asociationString,1,1);
								node.Nodes.Add(subNode);
								subNode.Tag = new BranchInfo(nodeExpression,tpImplentation);
								if (!showOnly)
									AddClassAssociations(nodeExpression,subNode, subEntity, 
										association.Aggregation==AggregationType.Composite
										, !recurse || IsShownAbove(parentNode, tpImplentation));
								AddClassAttributes(nodeExpression, subNode, subEntity);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// True when the node or one above it shows the type: a composite association leading back to it
		/// (AeeBusRole's Company, AeeFilter's parent) is then only listed, so that the tree ends
		/// </summary>
		private static bool IsShownAbove(TreeNode node, System.Type type)
		{
			for (; node != null; node = node.Parent)
				if (((BranchInfo) node.Tag).EntityType == type)
					return true;
			return false;
		}

		private void AddClassAttributes(string parentExpression, TreeNode parentNode, DocumentEntity entity)
		{
			foreach (EntityAttribute attribute in entity.Attributes)
			{
				// Labels: a string attribute Name with MaxLength 50 shows "Name (String, 50)", and
				// an int Count shows "Count (Int32)". Attribute nodes use icon 0.
				string text = attribute.Name + " (" + attribute.AttributeType.Name;
				if (attribute.AttributeType == typeof(string))
					text = text + ", " + attribute.MaxLength; 
				text= text + ")";

				TreeNode node = new TreeNode(text,0,0);
				node.Tag = new BranchInfo(parentExpression + "." + attribute.Name,attribute.AttributeType);
				parentNode.Nodes.Add(node);
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ModelViewerControl));
            this.m_modelTree = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.m_findButton = new System.Windows.Forms.Button();
            this.m_findText = new System.Windows.Forms.TextBox();
            this.m_expressionTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // m_modelTree
            // 
            this.m_modelTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_modelTree.ImageList = this.imageList1;
            this.m_modelTree.Location = new System.Drawing.Point(0, 24);
            this.m_modelTree.Name = "m_modelTree";
            this.m_modelTree.Size = new System.Drawing.Size(256, 224);
            this.m_modelTree.TabIndex = 0;
            this.m_modelTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_modelTree_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_findButton
            // 
            this.m_findButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_findButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_findButton.Location = new System.Drawing.Point(200, 0);
            this.m_findButton.Name = "m_findButton";
            this.m_findButton.Size = new System.Drawing.Size(64, 23);
            this.m_findButton.TabIndex = 4;
            this.m_findButton.Text = "&Find";
            this.m_findButton.Visible = false;
            // 
            // m_findText
            // 
            this.m_findText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_findText.Location = new System.Drawing.Point(0, 0);
            this.m_findText.Name = "m_findText";
            this.m_findText.Size = new System.Drawing.Size(192, 20);
            this.m_findText.TabIndex = 3;
            this.m_findText.Text = "";
            this.m_findText.Visible = false;
            // 
            // m_expressionTextBox
            // 
            this.m_expressionTextBox.AcceptsReturn = true;
            this.m_expressionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_expressionTextBox.Location = new System.Drawing.Point(0, 256);
            this.m_expressionTextBox.Multiline = true;
            this.m_expressionTextBox.Name = "m_expressionTextBox";
            this.m_expressionTextBox.Size = new System.Drawing.Size(256, 64);
            this.m_expressionTextBox.TabIndex = 5;
            this.m_expressionTextBox.Text = "";
            this.m_expressionTextBox.TextChanged += new System.EventHandler(this.m_expressionTextBox_TextChanged);
            // 
            // ModelViewerControl
            // 
            this.Controls.Add(this.m_expressionTextBox);
            this.Controls.Add(this.m_findButton);
            this.Controls.Add(this.m_findText);
            this.Controls.Add(this.m_modelTree);
            this.Name = "ModelViewerControl";
            this.Size = new System.Drawing.Size(264, 328);
            this.ResumeLayout(false);

        }
		#endregion

		private void m_modelTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Every node carries a BranchInfo, so the as-cast yields a value for any node built
			// here.
			m_expression = (e.Node.Tag as BranchInfo).Expression;
			m_entityType = (e.Node.Tag as BranchInfo).EntityType;
			// If the text changes, the TextChanged handler runs now and raises ExpressionChanged
			// with the same values before the raise below.
			m_expressionTextBox.Text = m_expression;
			if (ExpressionChanged != null)
				ExpressionChanged(new ExpressionChangedArgs(m_expression,m_entityType));
		}

		/// <summary>
		/// Manual edits keep the entity type from the last selection, or null if nothing has been
		/// selected yet.
		/// </summary>
		private void m_expressionTextBox_TextChanged(object sender, System.EventArgs e)
		{
			m_expression = m_expressionTextBox.Text;
			if (ExpressionChanged != null)
				ExpressionChanged(new ExpressionChangedArgs(m_expression,m_entityType));
		}


		/// <summary>
		/// Payload for ExpressionChanged: the current expression text and the entity type of the
		/// last selected node.
		/// </summary>
		public class ExpressionChangedArgs : EventArgs
		{
			public string NewExpression;
			public System.Type EntityType;
			public ExpressionChangedArgs(string newExpression, System.Type entityType)
			{
				NewExpression = newExpression;
				EntityType = entityType;
			}
		}
	}
}
