/*
 * Nodes carry a type tag fixed at construction; OrNode and XorNode each pass their own tag and
 * their child nodes to the CompositeNode base.
 */
using System.Collections.Generic;

namespace Evtevel.Reply.Parsers.Gs1Ai.Relationships;

internal abstract class MandatoryNode {
    protected MandatoryNode(MandatoryNodeType type) {
        this.NodeType = type;
    }

    /// <summary>
    /// Get-only, so it cannot change after construction.
    /// </summary>
    public MandatoryNodeType NodeType { get; }
}

internal sealed class OrNode : CompositeNode {
    public OrNode(IEnumerable<MandatoryNode> children) : base(MandatoryNodeType.Or, children) {
    }
}

internal sealed class XorNode : CompositeNode {
    public XorNode(IEnumerable<MandatoryNode> children) : base(MandatoryNodeType.Xor, children) {
    }
}
