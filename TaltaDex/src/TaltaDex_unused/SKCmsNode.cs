/*
 * Tree node with an id, a title, a link to its ancestor and a list of child nodes; addSubNode sets
 * both the child link and the ancestor link.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using TaltaDex;
using TaltaDex.Helpers;

using SymeNia;

namespace TaltaDex_unused {
	public class SKCmsNode {

		//MARK: properties
		public SKCmsNode ancestor { get; set; }
		public string title { get; set;} = "";
		public int id { get; set;} = -1;
		public List<SKCmsNode> nodesArray { get; set;} = new List<SKCmsNode>();

		//MARK: constructor
		public SKCmsNode (){

		}

		public SKCmsNode(int id, string title, SKCmsNode ancestor = null){
			this.id = id;
			this.title = title;
			this.ancestor = ancestor;
		}

		//MARK: public methods
		public void addSubNode(SKCmsNode subNode){
			// A null node is ignored; a child added here is not removed from any earlier
			// ancestor's list.
			if (subNode != null) {
				subNode.ancestor = this;
				this.nodesArray.Add (subNode);
			}
		}
	}
}
