/*
 * Empty base that makes each derived filter an IEntityFilter without adding criteria.
 */
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Filters
{
    public class BaseEntityFilter : IEntityFilter
    {
    }
}
