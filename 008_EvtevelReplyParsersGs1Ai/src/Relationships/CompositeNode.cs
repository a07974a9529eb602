using System.Collections.Generic;
using System.Linq;

namespace Evtevel.Reply.Parsers.Gs1Ai.Relationships;

/// <summary>
/// A node whose children combine under its node type.
/// </summary>
internal abstract class CompositeNode : MandatoryNode {
    protected CompositeNode(MandatoryNodeType type, IEnumerable<MandatoryNode> children) : base(type) {
        this.Children = children.ToList();
    }

    public IReadOnlyList<MandatoryNode> Children { get; }
}
