using System;
using System.Collections.Generic;
using System.Linq;
using ElmeTroSrv;
using QProductBrowse.Interfaces;
using System.Windows.Forms;

namespace QProductBrowse.QProductBrowserForm {
	internal class CProductTreeControl : IBrowseControl {

		public event TreeViewEventHandler itemSelected;

		public CProductTreeControl( TreeView tv) {
			m_tv = tv;
            m_tv.AfterExpand += m_tv_AfterExpand;
			m_tv.AfterSelect += m_tv_AfterSelect;
			// Product names may be lengthy and the treenode control is small,
			// thus the tool tip to show the program code.
			m_tv.ShowNodeToolTips = true;
		} //constructor

		public IProductBrowseItem selectedItem { 
			get { return m_tv.SelectedNode as IProductBrowseItem; } 
		}

		public bool enabled { 
			get { return m_tv.Enabled; }
			set { m_tv.Enabled = value;}
		}

        /// <summary>
        /// A top-level node with the same name is merged into the existing one. A new node is added
        /// only if the service returned at least one child for it.
        /// </summary>
        public void addNode( IProductBrowseItem bi) {
			var node = bi as CProductTreeNode;

			foreach( TreeNode n in m_tv.Nodes) {
				if ( n.Name == node.Name) { // combine
					var nd = n as CProductTreeNode;
					nd.combineNode( node);
					return;
				}
			}
            if ( createNextBrowseNode( node, true))
                m_tv.Nodes.Add( node);
		} //addNode

		public void copyFrom( IBrowseControl ctrl) {
			foreach( TreeNode node in (ctrl as CProductTreeControl).m_tv.Nodes) {
				var p = new CProductTreeNode();
				p.copyFrom( node as IProductBrowseItem);
				m_tv.Nodes.Add( p);
			}
		} //copyFrom

		public CProductTreeNode find( string name) {

			foreach( TreeNode node in m_tv.Nodes) {
				var n = node as CProductTreeNode;
				if ( node.Name == name) {
					return n;
				}
				var nd = n.find( name);
				if ( nd != null) {
					return nd;
				}
			}
			return null;
		}

		/// <summary>
		/// Keeps the position: the new node is inserted at the index of the node with the same
		/// name. Returns false when there is no such top-level node.
		/// </summary>
		public bool replaceNode( IProductBrowseItem bi) {
			var node = bi as CProductTreeNode;
			
			foreach( TreeNode n in m_tv.Nodes) {
				if ( n.Name == node.Name) {
					var i = m_tv.Nodes.IndexOf( n);
					m_tv.Nodes.Remove( n);
					m_tv.Nodes.Insert( i, node);
					return true;
				}
			}
			return false;
		} //replaceNode

		public void reset() {
			m_tv.Nodes.Clear();
		} //reset

		public void sort() {
			m_tv.Sort();
		} //sort

		public void showNode( string name) {
			m_tv.CollapseAll();
			var n = find( name);
			if ( n != null) {
				n.Expand();
				m_tv.SelectedNode = n;
			}
		} //showNode

		#region Implementation

        void m_tv_AfterExpand(object sender, TreeViewEventArgs e)
        {
            var node = e.Node as CProductTreeNode;
			if ( node == null)
				return;
            
			if( node.draft)
			{
				createNextBrowseNode( node, false);
				m_tv.ResumeLayout(true);
			}
        } //m_tv_AfterExpand

		void m_tv_AfterSelect(object sender, TreeViewEventArgs e) {
			var node = e.Node as CProductTreeNode;
			if (( node != null) && node.draft) {
				createNextBrowseNode( node, false);
			}
			if ( itemSelected != null) {
				itemSelected( this, e);
			}
		} //m_tv_AfterSelect

		/// <summary>
		/// Loads the children of baseNode from the searcher tied to the calling thread. With draft
		/// true it stops after the first child that is neither a family nor a size, which is just
		/// enough to show an expand mark. With draft false it loads every child, and each of those
		/// gets its own draft child.
		/// </summary>
		public static bool createNextBrowseNode( IProductBrowseItem baseNode, bool draft) {
            CProductSearchItem[] psis = new CProductSearchItem[0];

			CProductSearchItem ps = baseNode.productItem;

			var crs = QProductBrowseThreading.CThreadManager.instance.productSearcherByThread(
				System.Threading.Thread.CurrentThread);
            crs.getSubNodesOf( ref ps, ref psis);

            for (int i = 0; i < psis.Length; i++) {

				// Should not meet any empty drafts (nodes) but in case
				// we really have an empty one inside a non-plan browser,
				// we remove it.
				if ( baseNode.draft && baseNode.subNodeCount() == 1 && i == 0) {
					baseNode.removeNodeAt( 0);
				}

				if( !psis[i].isProductFamily() && !psis[i].isProductSize()) {
                
					IProductBrowseItem subNode = CQproductBrowser.prItemFactory.createProductBrowseItem( psis[i]);
                    
                    subNode.owner = baseNode;
                    subNode.draft = true;
                    baseNode.addSubNode( subNode);
					
					if( draft)
						return true;

					createNextBrowseNode( subNode, true);
				}
			}

			// Returns true if the service returned any children, even ones that were skipped as
			// families or sizes.
			baseNode.draft = draft;
            return (psis.Length > 0);
		} //createNextBrowseNode

		/// <summary>
		/// Creates the next upward node starting from a sibling
		/// and moving up. If includeSiblings parameter is true,
		/// then all siblings are considered and then it will
		/// consider siblings of each sibling and so forth. Otherwise
		/// moves straight up, one level up at each call. Top is reached
		/// when the last node is at the database level of the hierarchy.
		/// </summary>
		/// <param name="siblingNode"></param>
		/// <param name="includeSiblings"></param>
		/// <returns></returns>
		public static IProductBrowseItem createPreviousBrowseNode( 
			IProductBrowseItem siblingNode, bool includeSiblings) {

			CProductSearchItem ps = siblingNode.productItem;
			
            CProductSearchItem psNext = new CProductSearchItem();
			CProductSearchItem[] psSiblings = new CProductSearchItem[0];

			var crs = QProductBrowseThreading.CThreadManager.instance.productSearcherByThread(
				System.Threading.Thread.CurrentThread);

			// This is a bit misleading but the method actually gets upper ("owner") node
			// and its sibling nodes of it.
			if ( crs.getOwnerAndSiblingNodesOf( ref ps, ref psNext, ref psSiblings)) {
            

				IProductBrowseItem ownerPbi = CQproductBrowser.prItemFactory.createProductBrowseItem( psNext);
				
				// Add current node and sibling nodes to upwards going node
				if ( includeSiblings) {
					ownerPbi.addSubNode( siblingNode);
					siblingNode.owner = ownerPbi;

					foreach( CProductSearchItem siblingPs in psSiblings) {
						// Siblings are matched by id so that the starting node, which was already
						// added, is not added again as a new item.
						if ( siblingNode.productItem.id != siblingPs.id) {
							IProductBrowseItem siblingPbi = CQproductBrowser.prItemFactory.createProductBrowseItem( siblingPs);
							ownerPbi.addSubNode( siblingPbi);
							siblingPbi.owner = ownerPbi;
							siblingPbi.draft = true;	
							// This is done for consistency so that we don't have "naked"
							// nodes without subnodes - which may cause trouble in
							// traversing the brower control hierarchy later.
							createNextBrowseNode( siblingPbi, true);
						}
					}
				}

				// The node moving upwards is not database root node
				if(!psNext.isDatabase()) {
					return createPreviousBrowseNode( ownerPbi, true);
				}
            
				// Otherwise it is database-level node - we are done.
				return ownerPbi;
			}
			// The movement upwards is blocked - we have
			// reached top of the tree. Return null.
			return null;
		} //createPreviousBrowseNode

		private TreeView m_tv;

		#endregion Implementation
	} //CProductTreeControl
}
