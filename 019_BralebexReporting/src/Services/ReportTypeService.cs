/*
 * Supplies a fixed list of six report types, built once on first use and then returned as the same
 * list instance on every call; GetAllAsync wraps that list in an already completed task.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Reporting.Services
{
    public class ReportTypeService
    {
        public Task<List<ReportType>> GetAllAsync()
        {
            return Task.FromResult(GetAll());
        }

        public List<ReportType> GetAll()
        {
            return _all.Value;
        }

        /// <summary>
        /// Lazy's default mode builds the list once even under concurrent first calls; the
        /// lowercase ids double as folder names under LocalReportFileService's report root.
        /// </summary>
        readonly Lazy<List<ReportType>> _all =
            new(() => [
                new ReportType()
                {
                    Id = "documents",
                    Name= "Documentos"
                },
                new ReportType()
                {
                    Id = "productlabellist",
                    Name= "Listagens Etiquetas de Produto"
                },
                new ReportType()
                {
                    Id = "palletlabels",
                    Name= "Etiquetas de Palete"
                },
                new ReportType()
                {
                    Id = "packaginglabels",
                    Name= "Etiquetas de Embalagens"
                },
                new ReportType()
                {
                    Id = "productlabels",
                    Name= "Etiquetas de Produto"
                },
                new ReportType()
                {
                    Id = "stocklisting",
                    Name= "Listagem de Stock"
                }
                ]);
    }
}
