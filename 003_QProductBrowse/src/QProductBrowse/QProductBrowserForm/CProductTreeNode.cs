using System;
using System.Linq;
using ElmeTroSrv;
using QProductBrowse.Interfaces;
using QProductBrowse.Common;
using System.Windows.Forms;

namespace QProductBrowse.QProductBrowserForm {
    /// <summary>
    /// A tree node that is also a browse item. Draft nodes have only placeholder children and are
    /// filled in when they are expanded or selected.
    /// </summary>
    internal class CProductTreeNode : TreeNode, IProductBrowseItem {

        #region constructors
        
		public CProductTreeNode() {
			m_processInfo = new CProductProcessInfo( this, CProcessInfo.empty);
		} //constructor
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="psItem"></param>
		public CProductTreeNode( CProductSearchItem psItem) :
			base( psItem.desc) {

			this.Name = psItem.id;
			m_psItem = psItem;
			this.draft = false;

			m_processInfo = new CProductProcessInfo( this, CProcessInfo.empty);

			// if the item has a tool tip, set it to the node costomized control
			string[] strs = psItem.id.Split(';');
			if ( strs.Length == 2) {
				this.ToolTipText = strs[1];
			}


		} //constructor
        
		#endregion constructors

		#region IProductBrowseItem implementation

        public CProductSearchItem productItem { get { return m_psItem; } }

		public IProductItem owner { get; set; }

		public IProductBrowseItem parent { get { return owner as IProductBrowseItem; } }

        public CProductProcessInfo processInfo { get { return m_processInfo; } }

		/// <summary>
		/// Returns the database node, which is the root node of
		/// the sub-tree of the treeview. The returned object
		/// may be a IProductBrowseItem or IProductItem - don't know.
		/// </summary>
        public IProductBrowseItem databaseItem {
			// A node with no owner counts as the root. Otherwise the method walks up through the
			// owners to the first item that is a database, or returns null if there is none.
			get {
				// We are the root.
				if ( this.owner == null) {
					return this;
				}

				// There is no database (at least not now).
				if ( this.parent == null) {
					return null;
				}

				var node = this.parent;
				while( node != null && !node.productItem.isDatabase()) {
					node = node.owner as IProductBrowseItem;
				}
				return node;
			}
		} //databaseItem

		public bool draft { get; set; }

        /// <summary>
        /// Sub-node names must be unique among siblings. A leaf with a name already in use is
        /// dropped. A node with children is merged into the existing node of the same name, so
        /// trees loaded separately build up without duplicates.
        /// </summary>
        public void addSubNode( IProductBrowseItem subNode) {

			var newNode =  subNode as CProductTreeNode;
			if ( newNode.Nodes.Count == 0) {
				bool found = false;
				foreach( TreeNode node in Nodes) {
						if( node.Name == newNode.Name) {
							found = true;
						}
				}
				if ( !found) { 
						Nodes.Add( newNode);
					}
			}
			else { // combine
				bool found = false;

				foreach( TreeNode node in Nodes) {

					if( node.Name == newNode.Name) {
						var n = node as CProductTreeNode;
						n.combineNode( newNode);
						found = true;
						break;
					}
				}
				
				if ( !found) {
					Nodes.Add( newNode);
				}
			}
		} //addSubNode

		public void combineNode( IProductBrowseItem node) {
			var bi = node as CProductTreeNode;
			// Each of the argument's nodes leaves it before addSubNode moves it into this tree.
			foreach( CProductTreeNode n in bi.Nodes.Cast<CProductTreeNode>().ToArray()) {
				n.Remove();
				addSubNode( n);
			}
		}

		public void copyFrom( IProductItem pi) {
			var nd = pi as CProductTreeNode;
			m_psItem = nd.m_psItem;
			this.draft = nd.draft;
			this.Text = nd.Text;
			this.Name = nd.Name;

			foreach( TreeNode n in nd.Nodes) {
				var p = new CProductTreeNode();
				p.copyFrom( n as IProductBrowseItem);
				Nodes.Add( p);
			}
		}

		/// <summary>
		/// Depth-first search by Name. The first match wins, checking each node before its
		/// descendants.
		/// </summary>
		public CProductTreeNode find( string name) {
			foreach( TreeNode n in Nodes) {
				var nd = n as CProductTreeNode;
				if ( n.Name == name) {
					return nd;
				}
				var nn = nd.find( name);
				if ( nn != null) {
					return nn;
				}
			}
			return null;
		}
		#endregion

		#region Implementation

        ElmeTroSrv.CProductSearchItem m_psItem;

		CProductProcessInfo m_processInfo;
		#endregion

		#region Construction and operations on children

		/// <summary>
		/// Rejects an index outside 0..Count-1 with ArgumentException, not the collection's own
		/// exception.
		/// </summary>
		public void removeNodeAt( int index) {
			if( index < 0 || index >= Nodes.Count) {
				throw new ArgumentException( "Index out of range");
			}

			Nodes.RemoveAt( index);

		}

		public int subNodeCount() { return Nodes.Count;	}
		#endregion

	} //CProductTreeNode
}
