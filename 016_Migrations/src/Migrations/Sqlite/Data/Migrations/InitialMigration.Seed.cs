using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class InitialMigration
    {
        /// <summary>
        /// Creation and update time of the seeded rows, as in the rows later migrations insert.
        /// </summary>
        private static readonly DateTime Seeded = new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified);

        /// <summary>
        /// The rows the code names by well-known id or code, and the first user to log in with.
        /// </summary>
        private static void InsertSeedRows(MigrationBuilder migrationBuilder)
        {
            // Document statuses: the fixed ids and codes of DocumentStatus.
            migrationBuilder.InsertData(
                table: "DocumentStatuses",
                columns: new[] { "Id", "Code", "Description", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), "canceled", "Cancelado", Seeded, Seeded, false },
                    { new Guid("4CA1E301-DA50-44D9-B332-CCB8CD654E92"), "closed", "Fechado", Seeded, Seeded, false },
                    { new Guid("BA9ABDB2-F8FB-48B9-85D6-8DF26A3C8D24"), "confirmed", "Confirmado", Seeded, Seeded, false },
                    { new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), "draft", "Rascunho", Seeded, Seeded, false },
                    { new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), "finished", "Acabado", Seeded, Seeded, false },
                    { new Guid("479C4560-9487-4C6C-9ED2-CCD2D29018DC"), "in_progress", "Em execução", Seeded, Seeded, false },
                    { new Guid("178A7BDE-1FF8-40CA-AA2E-685412159003"), "in_transit", "Em trânsito", Seeded, Seeded, false },
                    { new Guid("88024AF3-02EF-4FED-A2BB-ACED6D21D6A6"), "open", "Aberto", Seeded, Seeded, false },
                    { new Guid("00E19279-ED4F-48AA-A1FB-0788F65A3EAD"), "quality_control", "Em controlo de qualidade", Seeded, Seeded, false },
                    { new Guid("4FB6C1F9-9181-40E3-A64D-DE9DC30DFDA2"), "ready", "Pronto", Seeded, Seeded, false },
                });

            // Document types: the fixed ids and codes of DocumentType, with their operation type (stored in lower case).
            migrationBuilder.InsertData(
                table: "DocumentTypes",
                columns: new[] { "Id", "Code", "Description", "OperationTypeCode", "AffectsStock", "UsesInTransitLocation", "IsActive", "IsAvailableInFixedTerminal", "IsAvailableInMobileTerminal", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("494C21E5-A289-430D-9C6B-CC152906FE3D"), "AS", "Acerto de Stock", "adjustment", true, false, true, false, false, Seeded, Seeded, false },
                    { new Guid("5EF2E96B-F4B5-4F0C-ACB3-10E343E92471"), "CE", "Certificação de Ovos", "internal", true, false, true, true, false, Seeded, Seeded, false },
                    { new Guid("E2317D70-68FD-4F8C-99BC-98E16A0FBB7C"), "DF", "Defeito de Calibragem", "productionout", true, false, true, true, false, Seeded, Seeded, false },
                    { new Guid("A1BFCA22-4622-489A-8CD7-AF398C983009"), "EC", "Encomenda de Cliente", "outgoing", false, false, true, false, false, Seeded, Seeded, false },
                    { new Guid("5B6C87DD-55C7-49F3-A0CE-B2131D09A190"), "EX", "Expedição de Produto Acabado", "outgoing", true, false, true, true, true, Seeded, Seeded, false },
                    { new Guid("705915E7-5EE3-485D-9EFB-F2856DF97CE8"), "GR", "Guia de Remessa", "outgoing", true, false, true, false, false, Seeded, Seeded, false },
                    { new Guid("9A8D35A9-DB03-4725-9E34-F01FF85D696D"), "GT", "Guia de Transporte", "external", true, true, true, true, true, Seeded, Seeded, false },
                    { new Guid("ADD1AF03-7A38-44DD-834F-29B1104C6F14"), "LP", "Impressão de Etiquetas", "internal", false, false, true, false, false, Seeded, Seeded, false },
                    { new Guid("36EE2DCE-BEB4-434A-89D7-921CADF8AED2"), "MS", "Movimento de Stock", "internal", true, false, true, true, true, Seeded, Seeded, false },
                    { new Guid("E5A5D53F-970E-409C-ACFC-E72876B2BF35"), "OP", "Ordem de Produção", "production", true, false, true, false, false, Seeded, Seeded, false },
                    { new Guid("4764D6A9-0999-444C-848A-C75010728F35"), "RF", "Receção Física de Produto Acabado", "incoming", true, false, true, true, false, Seeded, Seeded, false },
                    { new Guid("6D064491-DD82-4862-9C67-F84323AE71EE"), "RM", "Receção de Material", "incoming", true, false, true, true, true, Seeded, Seeded, false },
                    { new Guid("A3276EF5-1F56-483F-9D29-1DD4D2E63B93"), "RP", "Requisição de Produção", "productionreconciliation", true, false, true, true, false, Seeded, Seeded, false },
                    { new Guid("FDE930E4-BCF3-4FC7-A366-103DB4B4B355"), "SI", "Inventário de Stock", "adjustment", true, false, true, false, false, Seeded, Seeded, false },
                });

            // A starting workflow for each type: draft first; the final status of a type that affects stock moves
            // the allocations out of their origin and into their destination; a transport is in transit (out of its
            // origin only) before it is finished; a confirmed customer order counts as outgoing demand. A production
            // order's final status is confirmed, the one a closed batch gives its document; a stock movement is built
            // straight into its final status, which can be cancelled.
            migrationBuilder.InsertData(
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "Id", "DocumentTypeId", "DocumentStatusId", "IsInitial", "IsFinal", "AllowEdit", "MovesStockOut", "MovesStockIn", "MovesOutgoing", "MovesIncoming", "CanBeCanceled", "CanBeSelected", "SortOrder", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("EE37A731-8C91-4ECF-A754-BF8412878378"), new Guid("494C21E5-A289-430D-9C6B-CC152906FE3D"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("9A9A5472-632D-4FEB-AEB9-FD1A9D780308"), new Guid("494C21E5-A289-430D-9C6B-CC152906FE3D"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("72D7494A-7C45-4A24-B939-BAFC7E9879B7"), new Guid("494C21E5-A289-430D-9C6B-CC152906FE3D"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("F04EC604-2EFE-4EC6-96F3-E030CE36D51E"), new Guid("5EF2E96B-F4B5-4F0C-ACB3-10E343E92471"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("933918B3-D3A3-4DBD-B8EF-EBC7C50C5903"), new Guid("5EF2E96B-F4B5-4F0C-ACB3-10E343E92471"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("A8A0EFF5-E2C9-4406-A404-00BEB7A9C088"), new Guid("5EF2E96B-F4B5-4F0C-ACB3-10E343E92471"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("1CD0FFDD-D61F-4B3E-BD3F-93EC0C8271EE"), new Guid("E2317D70-68FD-4F8C-99BC-98E16A0FBB7C"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("D9FD5269-D3EC-4F5A-AA0B-6BEFA0A0BCD5"), new Guid("E2317D70-68FD-4F8C-99BC-98E16A0FBB7C"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("B3019AC0-7E80-48C7-93F8-3964039272A6"), new Guid("E2317D70-68FD-4F8C-99BC-98E16A0FBB7C"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("E2E2588E-AE15-49DE-A6BC-060B2BCEBAC1"), new Guid("A1BFCA22-4622-489A-8CD7-AF398C983009"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("56D0D2B6-0290-44C5-B64B-CED137C9ABBE"), new Guid("A1BFCA22-4622-489A-8CD7-AF398C983009"), new Guid("BA9ABDB2-F8FB-48B9-85D6-8DF26A3C8D24"), false, false, false, false, false, true, false, true, true, 2, Seeded, Seeded, false },
                    { new Guid("BAC8EB49-1939-4151-8E31-C0CD27AEB709"), new Guid("A1BFCA22-4622-489A-8CD7-AF398C983009"), new Guid("4CA1E301-DA50-44D9-B332-CCB8CD654E92"), false, true, false, false, false, false, false, false, true, 3, Seeded, Seeded, false },
                    { new Guid("B2E0B87A-F14A-4BBC-A143-A53195491BBD"), new Guid("A1BFCA22-4622-489A-8CD7-AF398C983009"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 4, Seeded, Seeded, false },
                    { new Guid("B6F3C9E4-5D99-4734-BBA0-9CF3C254D126"), new Guid("5B6C87DD-55C7-49F3-A0CE-B2131D09A190"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("C3913EE1-3560-4AED-937C-C7246FC5B78D"), new Guid("5B6C87DD-55C7-49F3-A0CE-B2131D09A190"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("D7F81D37-2EFC-4066-BE14-7FC80E84FE8D"), new Guid("5B6C87DD-55C7-49F3-A0CE-B2131D09A190"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("10D125E6-CCD1-4822-B93D-42A0B6FFE449"), new Guid("705915E7-5EE3-485D-9EFB-F2856DF97CE8"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("DE5EC1ED-7473-4DB7-A781-325A5A41497D"), new Guid("705915E7-5EE3-485D-9EFB-F2856DF97CE8"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("82CA870E-413A-4F5B-8459-19B9239985D2"), new Guid("705915E7-5EE3-485D-9EFB-F2856DF97CE8"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("A8170DA6-3A40-4843-BA77-42EE90F0AACD"), new Guid("9A8D35A9-DB03-4725-9E34-F01FF85D696D"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("BC6B4AAC-227C-4B2E-9C77-17C3A657DFBC"), new Guid("9A8D35A9-DB03-4725-9E34-F01FF85D696D"), new Guid("178A7BDE-1FF8-40CA-AA2E-685412159003"), false, false, false, true, false, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("933EE2E0-1786-4B6B-95EC-F04A1D5F4205"), new Guid("9A8D35A9-DB03-4725-9E34-F01FF85D696D"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, false, true, 3, Seeded, Seeded, false },
                    { new Guid("B5999F5F-C569-40CC-ADAE-68C854A738C3"), new Guid("9A8D35A9-DB03-4725-9E34-F01FF85D696D"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 4, Seeded, Seeded, false },
                    { new Guid("440192F8-34F1-4183-9DAE-682ADBC6EB1A"), new Guid("ADD1AF03-7A38-44DD-834F-29B1104C6F14"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("57B506E4-91AB-4587-AB2A-6FC0CDB8A2C6"), new Guid("ADD1AF03-7A38-44DD-834F-29B1104C6F14"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, false, false, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("7C6BC122-1699-41C2-A14A-70D586277129"), new Guid("ADD1AF03-7A38-44DD-834F-29B1104C6F14"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("42B78137-315F-4D36-9219-5F7FA89C2756"), new Guid("36EE2DCE-BEB4-434A-89D7-921CADF8AED2"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("A7A0C502-0CAB-44FD-924E-7DAAD9E38E48"), new Guid("36EE2DCE-BEB4-434A-89D7-921CADF8AED2"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, true, true, 2, Seeded, Seeded, false },
                    { new Guid("F83F1609-EFE9-4701-BEE7-CACC7CD9717D"), new Guid("36EE2DCE-BEB4-434A-89D7-921CADF8AED2"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("B7F0AECC-2C5E-4830-B616-7194E53E8F90"), new Guid("E5A5D53F-970E-409C-ACFC-E72876B2BF35"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("ACC0201A-0370-4819-BA6B-F60FB7F1C81A"), new Guid("E5A5D53F-970E-409C-ACFC-E72876B2BF35"), new Guid("BA9ABDB2-F8FB-48B9-85D6-8DF26A3C8D24"), false, true, false, true, true, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("E5208CFF-80E4-479B-8316-A9C78438FF65"), new Guid("E5A5D53F-970E-409C-ACFC-E72876B2BF35"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("A096827E-F08C-4C05-A272-FF7415278303"), new Guid("4764D6A9-0999-444C-848A-C75010728F35"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("CE2BBA91-D61A-4B19-B25C-7EDC026E28FD"), new Guid("4764D6A9-0999-444C-848A-C75010728F35"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("C65B10E3-9384-4C7E-B9AC-7BC01B96E09D"), new Guid("4764D6A9-0999-444C-848A-C75010728F35"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("4ED51862-0AF0-43B5-89C0-6C74233E16AE"), new Guid("6D064491-DD82-4862-9C67-F84323AE71EE"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("EE5B0452-7DF1-4D3B-93BB-519797BE3516"), new Guid("6D064491-DD82-4862-9C67-F84323AE71EE"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("C33E8CD7-2E1D-4751-970E-214F97D54C1E"), new Guid("6D064491-DD82-4862-9C67-F84323AE71EE"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("E4692D1C-8F00-4199-9061-DE04E50516ED"), new Guid("A3276EF5-1F56-483F-9D29-1DD4D2E63B93"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("EE03BFAE-06A6-4BE2-8DAA-1B7A49B8BFEE"), new Guid("A3276EF5-1F56-483F-9D29-1DD4D2E63B93"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("832E2799-5769-4CD4-9BA6-787C6F7F6A95"), new Guid("A3276EF5-1F56-483F-9D29-1DD4D2E63B93"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                    { new Guid("E3C042A3-51E5-4A68-83B7-DF5D66CC6C56"), new Guid("FDE930E4-BCF3-4FC7-A366-103DB4B4B355"), new Guid("8C23579A-FB30-40E4-96C7-151E05CB22A6"), true, false, true, false, false, false, false, true, true, 1, Seeded, Seeded, false },
                    { new Guid("F9749B1E-7BA6-4E4F-B08C-D42549E47FB7"), new Guid("FDE930E4-BCF3-4FC7-A366-103DB4B4B355"), new Guid("05D014B8-CA90-4B98-8A24-EB972EEF0BBC"), false, true, false, true, true, false, false, false, true, 2, Seeded, Seeded, false },
                    { new Guid("419453A5-5E14-40D9-80ED-3E2BD96C851E"), new Guid("FDE930E4-BCF3-4FC7-A366-103DB4B4B355"), new Guid("5D435218-B277-40F2-9D4D-97FE58008188"), false, true, false, false, false, false, false, false, false, 3, Seeded, Seeded, false },
                });

            // Terminal types: the fixed ids and codes of TerminalType.
            migrationBuilder.InsertData(
                table: "TerminalTypes",
                columns: new[] { "Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("310D05B5-0217-45F5-BE41-1AD235537EA1"), "fixed", "Fixo", Seeded, Seeded, false },
                    { new Guid("56BAD1CD-1B3E-4741-9600-1C18CA391656"), "eggHouse", "Pavilhão", Seeded, Seeded, false },
                    { new Guid("8156F882-E953-43E5-9F34-0F960B3F32C8"), "handheld", "Portátil", Seeded, Seeded, false },
                    { new Guid("9AA0F7BE-B667-4340-A392-D1CA54C9A2F7"), "printServer", "Servidor de impressão", Seeded, Seeded, false },
                });

            // Terminal screens: the fixed ids and codes of TerminalScreen (the quick movement and packaging conversion
            // screens come with their own migrations).
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: new[] { "Id", "Code", "Name", "IsActive", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "INTEGER", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("60FDC67F-8EA9-417C-B0AD-1869F18E2247"), "eggEntry", "Entrada de Ovos", true, Seeded, Seeded, false },
                    { new Guid("2921E236-DF13-4E63-8616-FA0445A7EC7E"), "eggsReceipt", "Receção de Ovos", true, Seeded, Seeded, false },
                    { new Guid("8D83AAC4-8D31-4746-B698-82B6DD770813"), "eggTransport", "Transporte de Ovos", true, Seeded, Seeded, false },
                    { new Guid("C05E3783-2B82-4B9E-979E-3783739D5AE5"), "internalMovement", "Movimento Interno", true, Seeded, Seeded, false },
                    { new Guid("56C11C77-BB1D-4123-B881-CB1E1F2FB8BF"), "packingMaterialTransport", "Transporte de Material de Embalagem", true, Seeded, Seeded, false },
                    { new Guid("50E3DFEA-B4C4-4480-A2FF-922A7CB7081D"), "production", "Produção", true, Seeded, Seeded, false },
                    { new Guid("AAAEE241-3937-42FB-859C-6A76D7E5E3C1"), "productionByproducts", "Subprodutos de Produção", true, Seeded, Seeded, false },
                    { new Guid("FE306012-55E3-4AA2-85D6-9A72201883DC"), "productionConfirmation", "Confirmação de Produção", true, Seeded, Seeded, false },
                    { new Guid("C09C06A9-63AA-4B09-A5FE-AB82C2D54ABE"), "productionReplenishments", "Reabastecimentos de Produção", true, Seeded, Seeded, false },
                    { new Guid("3D978B09-8712-4455-A60F-33B68A96F170"), "shipping", "Expedição", true, Seeded, Seeded, false },
                    { new Guid("17D7343B-9D23-4E6E-B00E-E05EAA99549C"), "supplierReceipt", "Receção de Fornecedor", true, Seeded, Seeded, false },
                    { new Guid("0B18C620-E3F0-4E1A-B309-42EF9F3D77A1"), "transportReceipt", "Receção de Transporte", true, Seeded, Seeded, false },
                });

            // Production run statuses: ProductionRunStatus.InProgressId and FinishedId (ConfirmedId comes with its own migration).
            migrationBuilder.InsertData(
                table: "ProductionRunStatuses",
                columns: new[] { "Id", "Code", "Name", "IsActive", "Color", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "INTEGER", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("039B85E3-486C-42A2-ABF6-9A2ADECC8200"), "inProgress", "Em curso", true, "#FFC107", Seeded, Seeded, false },
                    { new Guid("9114362C-00B5-4082-ACF4-A02BB582F968"), "finished", "Finalizado", true, "#4CAF50", Seeded, Seeded, false },
                });

            // Supply statuses: ProductionRunSupplyStatus.ActiveId and WaitingId (FinishedId comes with its own migration).
            migrationBuilder.InsertData(
                table: "ProductionRunSupplyStatuses",
                columns: new[] { "Id", "Code", "Name", "Color", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("43695911-35EC-497D-9BFE-2089BF768AE6"), "active", "Ativo", "#FFC107", Seeded, Seeded, false },
                    { new Guid("A416461E-0E2A-4EE2-9385-7A1E3DE4615F"), "waiting", "Em espera", "#A0AEC0", Seeded, Seeded, false },
                });

            // Production states: the fixed ids and codes of ProductionState.
            migrationBuilder.InsertData(
                table: "ProductionStates",
                columns: new[] { "Id", "Code", "Name", "Color", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("181EA5E8-6161-449D-ABD2-E92A87BF876D"), "confirmed", "Confirmado", "#1976D2", Seeded, Seeded, false },
                    { new Guid("8C5F1415-FD8C-41BF-AFB4-01AB19CD724B"), "draft", "Rascunho", "#A0AEC0", Seeded, Seeded, false },
                    { new Guid("CC90888C-2EF0-4A16-800C-8D6BAE50C74A"), "finished", "Finalizado", "#4CAF50", Seeded, Seeded, false },
                    { new Guid("84B0B63B-0244-4228-BC82-4F4C7BEC224D"), "inProgress", "Em curso", "#FFC107", Seeded, Seeded, false },
                    { new Guid("E0DAB92F-C683-4016-9B1B-D4719E86207E"), "pending", "Pendente", "#6C757D", Seeded, Seeded, false },
                    { new Guid("FB27836C-0F0D-4BE2-A23E-8F85DB834CCA"), "paused", "Em pausa", "#FF9800", Seeded, Seeded, false },
                    { new Guid("7DF641F6-C58A-477C-BBBB-43585EC068B2"), "ready", "Pronto", "#007BFF", Seeded, Seeded, false },
                    { new Guid("8536E131-0C24-40BD-84A4-2E6FD70246BC"), "stopped", "Parado", "#FF6B6B", Seeded, Seeded, false },
                });

            // Packaging material types: the fixed ids and codes of PackagingMaterialType.
            migrationBuilder.InsertData(
                table: "PackagingMaterialTypes",
                columns: new[] { "Id", "Code", "Name", "IsActive", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "INTEGER", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("1C5B2235-581F-4BA0-84EB-05BED236B3CA"), "carton", "Cartão", true, Seeded, Seeded, false },
                    { new Guid("667F1EA0-62B0-457B-9E4D-F9BFD8D17150"), "case", "Caixa", true, Seeded, Seeded, false },
                    { new Guid("80B5CC83-0A77-4587-A6F0-E3B7E353CA6D"), "clamshell", "Embalagem de plástico", true, Seeded, Seeded, false },
                    { new Guid("5E21E20A-C46F-40BF-A56F-66858F629ED4"), "crate", "Grade", true, Seeded, Seeded, false },
                    { new Guid("7312CCA1-32FD-45CF-85EC-B25EE10DA0CF"), "film", "Filme", true, Seeded, Seeded, false },
                    { new Guid("F1C88FE0-7CBC-4584-B87C-2C69A36E2677"), "label", "Etiqueta", true, Seeded, Seeded, false },
                    { new Guid("F101287E-2CD9-4627-9C3D-0658EEB5DC64"), "pallet", "Palete", true, Seeded, Seeded, false },
                    { new Guid("8D352934-F2F8-48F3-9B4F-5DB25B2B3BB6"), "separator", "Separador", true, Seeded, Seeded, false },
                    { new Guid("095807FF-3F85-4619-92DA-BBF7D0B01D5D"), "tray", "Alvéolo", true, Seeded, Seeded, false },
                });

            // Lot types: LotType.RawEggId, IndustryEggId and CustomId; the requirements are stored in lower case.
            migrationBuilder.InsertData(
                table: "LotTypes",
                columns: new[] { "Id", "Code", "Name", "EggProductionSystemRequirement", "EggProducerCodeRequirement", "LayDateRequirement", "ProductionDateRequirement", "BestBeforeDateRequirement", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("7D5CB4CC-0316-463A-B394-F5DE07D1652E"), "rawEgg", "Ovo", "required", "required", "required", "optional", "optional", Seeded, Seeded, false },
                    { new Guid("C31E405D-0260-4AD7-9024-09DABF856B8A"), "industryEgg", "Ovo para indústria", "optional", "optional", "optional", "optional", "optional", Seeded, Seeded, false },
                    { new Guid("2717F0FF-E5D4-407A-9D0F-F4A2546A770F"), "custom", "Personalizado", "disabled", "disabled", "disabled", "optional", "optional", Seeded, Seeded, false },
                });

            // Stock tracking types: "lot" (tracked by lot) is the code the code looks up.
            migrationBuilder.InsertData(
                table: "StockTrackingTypes",
                columns: new[] { "Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[] { new Guid("047E09C1-1D08-45D7-BB60-81458CC9BCEB"), "lot", "Lote", Seeded, Seeded, false });

            // Product types: the fixed ids and codes of ProductType.
            migrationBuilder.InsertData(
                table: "ProductTypes",
                columns: new[] { "Id", "Code", "Name", "LotTypeId", "IsComponent", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("8AF6E5E7-4258-42F0-9C67-4482518079D1"), "rawegg", "Ovo cru", new Guid("7D5CB4CC-0316-463A-B394-F5DE07D1652E"), false, Seeded, Seeded, false },
                    { new Guid("0180263B-94CA-44C7-85F1-AF1890782E62"), "gradedegg", "Ovo calibrado", new Guid("7D5CB4CC-0316-463A-B394-F5DE07D1652E"), false, Seeded, Seeded, false },
                    { new Guid("2E18A284-7D78-412F-B5A1-35433B4101A3"), "packagedegg", "Ovo embalado", new Guid("7D5CB4CC-0316-463A-B394-F5DE07D1652E"), false, Seeded, Seeded, false },
                    { new Guid("3F2BC49F-006E-4E8E-A2F7-A600417F2C07"), "packingmaterial", "Material de embalagem", null, true, Seeded, Seeded, false },
                    { new Guid("C61FD464-A81E-41A7-ACF5-726619E7C56F"), "byproduct", "Subproduto", new Guid("C31E405D-0260-4AD7-9024-09DABF856B8A"), false, Seeded, Seeded, false },
                    { new Guid("168D0EDB-1E4D-47C1-B6CB-9CC76838EEC3"), "consumable", "Consumível", null, true, Seeded, Seeded, false },
                    { new Guid("EB7F808E-A718-49F4-850E-C0E15661D5CF"), "liquidegg", "Ovo líquido", new Guid("C31E405D-0260-4AD7-9024-09DABF856B8A"), false, Seeded, Seeded, false },
                });

            // Location types: LocationType.EggProductionSiteId, PackingCentreId and WarehouseId.
            migrationBuilder.InsertData(
                table: "LocationTypes",
                columns: new[] { "Id", "Code", "Name", "IsSystem", "IsRoot", "ProducesEggs", "HasStock", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("8F8DC112-66FA-4DE9-9F86-290B704BD524"), "eggProductionSite", "Exploração avícola", true, true, true, true, Seeded, Seeded, false },
                    { new Guid("00B7D1DA-10B9-4303-9B94-9C04D204954D"), "packingCentre", "Centro de embalagem", true, true, false, true, Seeded, Seeded, false },
                    { new Guid("25D67D21-D4B2-4985-91E8-582BD6BA338C"), "warehouse", "Armazém", true, false, false, true, Seeded, Seeded, false },
                });

            // The virtual locations Location.ProductionId, InTransitId and BreakageLossId.
            migrationBuilder.InsertData(
                table: "Locations",
                columns: new[] { "Id", "Code", "Name", "TypeId", "IsActive", "IsVirtual", "CanReceiveEggs", "CanStoreFinishedProducts", "CanSupplyProductionComponents", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "INTEGER", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("20093BDE-9842-46CB-BF45-18AC3F2EB669"), "PROD", "Produção", new Guid("25D67D21-D4B2-4985-91E8-582BD6BA338C"), true, true, false, false, false, Seeded, Seeded, false },
                    { new Guid("4B525DE1-6CA9-41D5-B2E0-55122BBFE22B"), "TRANS", "Em trânsito", new Guid("25D67D21-D4B2-4985-91E8-582BD6BA338C"), true, true, false, false, false, Seeded, Seeded, false },
                    { new Guid("90F901CC-5C3F-4307-B030-A17FCCC8DAE1"), "QUEBRA", "Quebras", new Guid("25D67D21-D4B2-4985-91E8-582BD6BA338C"), true, true, false, false, false, Seeded, Seeded, false },
                });

            // Egg production systems: the digit that starts an egg producer code.
            migrationBuilder.InsertData(
                table: "EggProductionSystems",
                columns: new[] { "Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "INTEGER", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("6A1F3E0C-2B7D-4C55-9E0A-3D8B61C4F201"), 0, "Biológico", Seeded, Seeded, false },
                    { new Guid("0F9C2D41-7E3A-4B86-A1D5-52C7E8B9A302"), 1, "Ar livre", Seeded, Seeded, false },
                    { new Guid("C47B8E15-93D2-4F0A-B6E1-8A2D5F7C0403"), 2, "Solo", Seeded, Seeded, false },
                    { new Guid("9D2E6A73-1C48-4E9B-8F3A-B05C7D1E6504"), 3, "Gaiola", Seeded, Seeded, false },
                });

            // Egg grades: EggGrade.AId and BId.
            migrationBuilder.InsertData(
                table: "EggGrades",
                columns: new[] { "Id", "Code", "Name", "Description", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("00810BEA-164E-4F81-AB39-ACE600A7876A"), "A", "Classe A", "", Seeded, Seeded, false },
                    { new Guid("63A469B5-DDC9-4625-BBF2-8183DAC9DD02"), "B", "Classe B", "", Seeded, Seeded, false },
                });

            // Egg defects: EggDefect.DirtyId and CrackedId.
            migrationBuilder.InsertData(
                table: "EggDefects",
                columns: new[] { "Id", "Code", "Name", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("01D798B5-1F35-4158-AACF-EC229A5BF2E0"), "dirty", "Sujo", Seeded, Seeded, false },
                    { new Guid("527FDA19-350B-4A68-A2AF-9578A6BBBA53"), "cracked", "Partido", Seeded, Seeded, false },
                });

            // The base unit UOM.BaseUnitId.
            migrationBuilder.InsertData(
                table: "UOM",
                columns: new[] { "Id", "Name", "Abbreviation", "UomType", "Factor", "IsReferenceUnit", "IsActive", "IsSystemBaseUnit", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "NUMERIC", "INTEGER", "INTEGER", "INTEGER", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("4F36F3FE-F2B6-4E92-8E3F-CCE7C21C05D1"), "Unidade", "un", "global", 1m, true, true, true, Seeded, Seeded, false },
                });

            // The pallet handling unit type (HandlingUnitType.PalletCode).
            migrationBuilder.InsertData(
                table: "HandlingUnitTypes",
                columns: new[] { "Id", "Code", "Name", "Quantity", "IsActive", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "REAL", "INTEGER", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("629B13AE-3753-4142-9736-E52C755F2D1F"), "pallet", "Palete", 1.0, true, Seeded, Seeded, false },
                });

            // Egg grader types the code names by code.
            migrationBuilder.InsertData(
                table: "EggGraderTypes",
                columns: new[] { "Id", "Code", "Name", "Description", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("D8930E37-9ED8-4FF0-B083-EC7C74337585"), "moba", "Moba", "", Seeded, Seeded, false },
                    { new Guid("41070634-B4F1-4E30-B654-34FF5CC9A9AA"), "sanovo", "Sanovo", "", Seeded, Seeded, false },
                });

            // Countries, looked up by their ISO 3166 two-letter code.
            migrationBuilder.InsertData(
                table: "Countries",
                columns: new[] { "Id", "Name", "Iso2", "Iso3", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("0154AE27-A3C2-4990-9774-7A47B40A2623"), "Andorra", "AD", "AND", Seeded, Seeded, false },
                    { new Guid("E447F1C3-5AF7-4287-BB0A-0701B7AFCC00"), "Emirados Árabes Unidos", "AE", "ARE", Seeded, Seeded, false },
                    { new Guid("15CCB6B6-B6DA-42A9-909D-A3A8070B713D"), "Afeganistão", "AF", "AFG", Seeded, Seeded, false },
                    { new Guid("CEACB817-322F-4F25-93D8-5E6DA0805CFE"), "Antígua e Barbuda", "AG", "ATG", Seeded, Seeded, false },
                    { new Guid("7A268876-3EC3-4D56-A6D9-4077AB6CBD35"), "Anguila", "AI", "AIA", Seeded, Seeded, false },
                    { new Guid("D7854A43-B653-492B-A892-CE67287FE0E9"), "Albânia", "AL", "ALB", Seeded, Seeded, false },
                    { new Guid("7B155783-6ED4-4FBD-AA25-9F261573CDAE"), "Arménia", "AM", "ARM", Seeded, Seeded, false },
                    { new Guid("E6607D02-0BD6-4D7A-8D43-A1051393C96F"), "Angola", "AO", "AGO", Seeded, Seeded, false },
                    { new Guid("8CAA1F82-0D16-4BA9-8F7B-602908ECDB41"), "Argentina", "AR", "ARG", Seeded, Seeded, false },
                    { new Guid("7AAAAFDF-F402-4909-BDB7-2631C7C6CA9B"), "Samoa Americana", "AS", "ASM", Seeded, Seeded, false },
                    { new Guid("1DF4B5FC-1B42-49D5-9F9E-C79C87742635"), "Áustria", "AT", "AUT", Seeded, Seeded, false },
                    { new Guid("3DC1BA9B-E509-465F-9C8A-B9DABC254E90"), "Austrália", "AU", "AUS", Seeded, Seeded, false },
                    { new Guid("22A26E43-C4B1-4550-88AA-8FF8F709DE2E"), "Aruba", "AW", "ABW", Seeded, Seeded, false },
                    { new Guid("D142557F-B066-4731-8ACD-4174809EF5FC"), "Alanda", "AX", "ALA", Seeded, Seeded, false },
                    { new Guid("54A53315-BA40-4A7F-86C8-EE1C4FD75ECA"), "Azerbaijão", "AZ", "AZE", Seeded, Seeded, false },
                    { new Guid("20AD94C3-ACC3-4D4B-9650-9FB60B702785"), "Bósnia e Herzegovina", "BA", "BIH", Seeded, Seeded, false },
                    { new Guid("AA4FD17D-761F-4157-B545-C34623CB5A0B"), "Barbados", "BB", "BRB", Seeded, Seeded, false },
                    { new Guid("4C569183-79F0-46A4-9356-78197DFF19AE"), "Bangladeche", "BD", "BGD", Seeded, Seeded, false },
                    { new Guid("F8304875-EB6B-4B14-A39C-524AF5DEA2F5"), "Bélgica", "BE", "BEL", Seeded, Seeded, false },
                    { new Guid("E96A873D-720E-45D1-A4AA-60D72424B291"), "Burquina Faso", "BF", "BFA", Seeded, Seeded, false },
                    { new Guid("19925218-821E-44EE-B3E0-4794475E6068"), "Bulgária", "BG", "BGR", Seeded, Seeded, false },
                    { new Guid("B75F157E-CDAE-473F-A2AD-88B1218AB6B3"), "Barém", "BH", "BHR", Seeded, Seeded, false },
                    { new Guid("B47E8FFE-84AD-4CCF-A9E3-2AA16903F8A9"), "Burundi", "BI", "BDI", Seeded, Seeded, false },
                    { new Guid("F0929AFF-7155-4B0B-91EC-EC320E49DDD5"), "Benim", "BJ", "BEN", Seeded, Seeded, false },
                    { new Guid("806E30BD-4BF6-4A22-BCA2-D5A66913D9C1"), "São Bartolomeu", "BL", "BLM", Seeded, Seeded, false },
                    { new Guid("5F9152E5-F8D8-451D-9D1E-4A9AEBC5EE4C"), "Bermudas", "BM", "BMU", Seeded, Seeded, false },
                    { new Guid("A37A3D7A-24FD-4F5F-BF2C-7FC6D1334F83"), "Brunei", "BN", "BRN", Seeded, Seeded, false },
                    { new Guid("32F44746-14C6-413E-8D97-6C1D6787A445"), "Bolívia", "BO", "BOL", Seeded, Seeded, false },
                    { new Guid("759EE5A2-952F-473F-B1C2-4471F5156973"), "Países Baixos Caribenhos", "BQ", "BES", Seeded, Seeded, false },
                    { new Guid("A57302CB-1835-4459-89E3-930B5EA950E6"), "Brasil", "BR", "BRA", Seeded, Seeded, false },
                    { new Guid("A177781D-ED39-43F5-8742-582FE5F76986"), "Baamas", "BS", "BHS", Seeded, Seeded, false },
                    { new Guid("589CF5B3-00A3-441A-ACF7-EC9CF921A574"), "Butão", "BT", "BTN", Seeded, Seeded, false },
                    { new Guid("DDA13235-DFA7-4016-89C1-33369CE48CC2"), "Botsuana", "BW", "BWA", Seeded, Seeded, false },
                    { new Guid("1741A13D-833E-45A1-BC0E-788FB6F874E6"), "Bielorrússia", "BY", "BLR", Seeded, Seeded, false },
                    { new Guid("A3EFE8B1-64FE-44D9-885C-947F12E67111"), "Belize", "BZ", "BLZ", Seeded, Seeded, false },
                    { new Guid("6BC41A91-951E-4693-B2A2-DDCA8C9D8D65"), "Canadá", "CA", "CAN", Seeded, Seeded, false },
                    { new Guid("0381B813-F483-4DE8-B71F-27267D819DCC"), "Ilhas dos Cocos (Keeling)", "CC", "CCK", Seeded, Seeded, false },
                    { new Guid("4A4F38D6-5EC1-450C-B76B-249BCF697E02"), "Congo-Kinshasa", "CD", "COD", Seeded, Seeded, false },
                    { new Guid("6C05A032-9BD7-4EE0-8F4B-2B826AB766E1"), "República Centro-Africana", "CF", "CAF", Seeded, Seeded, false },
                    { new Guid("6AC747A7-4D8E-479C-A0B1-A416ED444AF8"), "Congo-Brazzaville", "CG", "COG", Seeded, Seeded, false },
                    { new Guid("7DCBF3D3-B8E7-4771-A0A2-8547BF7FF032"), "Suíça", "CH", "CHE", Seeded, Seeded, false },
                    { new Guid("4FF783AC-1D12-4D01-ADAE-83FCBC735BFC"), "Costa do Marfim", "CI", "CIV", Seeded, Seeded, false },
                    { new Guid("36E6EEB4-86F3-4D55-9C1B-FEA3249BA936"), "Ilhas Cook", "CK", "COK", Seeded, Seeded, false },
                    { new Guid("5546B438-E6BE-4931-B9C9-90AD62E0A7F7"), "Chile", "CL", "CHL", Seeded, Seeded, false },
                    { new Guid("30ADC482-9878-46AE-86BE-3C8B6BB5A843"), "Camarões", "CM", "CMR", Seeded, Seeded, false },
                    { new Guid("9CC95E09-859C-4B63-96A0-88EEE0AC5404"), "China", "CN", "CHN", Seeded, Seeded, false },
                    { new Guid("025075D3-DBFF-4999-BACC-3FB9FD525E41"), "Colômbia", "CO", "COL", Seeded, Seeded, false },
                    { new Guid("4B25071C-9671-4B86-B99C-5CE3D7D76826"), "Costa Rica", "CR", "CRI", Seeded, Seeded, false },
                    { new Guid("18767CB1-DBAC-4DCA-BD8F-C563D6E32307"), "Cuba", "CU", "CUB", Seeded, Seeded, false },
                    { new Guid("1BA391D4-A611-434D-BD86-B37DDF55EC02"), "Cabo Verde", "CV", "CPV", Seeded, Seeded, false },
                    { new Guid("B6012AEF-EE61-4468-9688-E64A12D202BF"), "Curaçau", "CW", "CUW", Seeded, Seeded, false },
                    { new Guid("B5A383F6-F1EA-4AD5-A582-ED276DAD0075"), "Ilha do Natal", "CX", "CXR", Seeded, Seeded, false },
                    { new Guid("C8717325-FDB5-4987-8E5E-FEF6CA3D1326"), "Chipre", "CY", "CYP", Seeded, Seeded, false },
                    { new Guid("6FCB420D-7A79-4F60-8B57-264872BD5838"), "Chéquia", "CZ", "CZE", Seeded, Seeded, false },
                    { new Guid("A07692C5-52D3-4C4E-A346-C541D15D1242"), "Alemanha", "DE", "DEU", Seeded, Seeded, false },
                    { new Guid("AA81142D-051C-4040-AB0A-53486C9AFFB5"), "Jibuti", "DJ", "DJI", Seeded, Seeded, false },
                    { new Guid("F79EF968-32ED-4B2D-A80B-EC512B961F4F"), "Dinamarca", "DK", "DNK", Seeded, Seeded, false },
                    { new Guid("72A5C138-2F6F-4CEF-B616-6CBAEBF92416"), "Domínica", "DM", "DMA", Seeded, Seeded, false },
                    { new Guid("5B94969C-0FF4-40B8-BCB3-4DF5F1A86DCB"), "República Dominicana", "DO", "DOM", Seeded, Seeded, false },
                    { new Guid("52C198A5-280C-4211-BCD4-F4204EAEE5AC"), "Argélia", "DZ", "DZA", Seeded, Seeded, false },
                    { new Guid("02A3FF19-346E-4075-B962-FCD5998CC2C1"), "Equador", "EC", "ECU", Seeded, Seeded, false },
                    { new Guid("5C15C2DB-1700-4FCD-A231-D7B884B97FC6"), "Estónia", "EE", "EST", Seeded, Seeded, false },
                    { new Guid("3CC84A8F-45D1-407F-AFBA-D5498F7FD94D"), "Egito", "EG", "EGY", Seeded, Seeded, false },
                    { new Guid("2ECEBA5D-4747-404A-90F9-3B74C49DA89E"), "Sara Ocidental", "EH", "ESH", Seeded, Seeded, false },
                    { new Guid("D9B12A18-D4D4-4C32-809B-8B34C7BEE2CD"), "Eritreia", "ER", "ERI", Seeded, Seeded, false },
                    { new Guid("3F6FE3AF-61DF-4669-9710-55B0B0D196BE"), "Espanha", "ES", "ESP", Seeded, Seeded, false },
                    { new Guid("54F90C56-C729-43F6-891C-FF29F96B719B"), "Etiópia", "ET", "ETH", Seeded, Seeded, false },
                    { new Guid("03FBC906-61FE-4569-89B2-BE1783094961"), "Finlândia", "FI", "FIN", Seeded, Seeded, false },
                    { new Guid("1AB449E1-4FD7-4576-AB72-7CD8FAF0D685"), "Fiji", "FJ", "FJI", Seeded, Seeded, false },
                    { new Guid("74F17428-CB13-4D1B-87ED-0030DF39E18A"), "Ilhas Falkland", "FK", "FLK", Seeded, Seeded, false },
                    { new Guid("27842EB4-0291-413C-AED1-973E370E60ED"), "Micronésia", "FM", "FSM", Seeded, Seeded, false },
                    { new Guid("D1A4CED6-0094-4176-8ED1-D27853E0470E"), "Ilhas Faroé", "FO", "FRO", Seeded, Seeded, false },
                    { new Guid("C2C4A76C-C2E2-461C-9C79-E228FEDDF594"), "França", "FR", "FRA", Seeded, Seeded, false },
                    { new Guid("34D90286-A9E4-441A-9E3D-9FC01B9B80E6"), "Gabão", "GA", "GAB", Seeded, Seeded, false },
                    { new Guid("5275134E-BA16-4FAA-84FA-03793C17E99D"), "Reino Unido", "GB", "GBR", Seeded, Seeded, false },
                    { new Guid("8783ABDA-26B3-4B90-8BFB-27F512AAD7D3"), "Granada", "GD", "GRD", Seeded, Seeded, false },
                    { new Guid("44FAE3C5-C9B5-4EB6-9024-E4BBF12B6DA1"), "Geórgia", "GE", "GEO", Seeded, Seeded, false },
                    { new Guid("C87766A4-9FEC-4D0C-AF6F-378BFB039CD2"), "Guiana Francesa", "GF", "GUF", Seeded, Seeded, false },
                    { new Guid("2C145163-606C-4C6E-9231-F268762C0C84"), "Guernesey", "GG", "GGY", Seeded, Seeded, false },
                    { new Guid("1D28FDF4-DEB4-4B78-A3BF-0970870E11C4"), "Gana", "GH", "GHA", Seeded, Seeded, false },
                    { new Guid("7289CF06-7F76-47AC-9520-51E14D3C48C3"), "Gibraltar", "GI", "GIB", Seeded, Seeded, false },
                    { new Guid("1BE25B9D-3709-459B-B680-DECD48472CD8"), "Gronelândia", "GL", "GRL", Seeded, Seeded, false },
                    { new Guid("FB40A13B-9DDA-4732-83FF-E0D5C2F6422C"), "Gâmbia", "GM", "GMB", Seeded, Seeded, false },
                    { new Guid("C08D4B2A-DC17-4FB6-98C5-4D1E88CB5B44"), "Guiné", "GN", "GIN", Seeded, Seeded, false },
                    { new Guid("69B6B847-3DF0-4E80-A0F5-A1DD33A60436"), "Guadalupe", "GP", "GLP", Seeded, Seeded, false },
                    { new Guid("3D0138B8-B1E0-44C0-BC8A-491CF5CDA9EC"), "Guiné Equatorial", "GQ", "GNQ", Seeded, Seeded, false },
                    { new Guid("F6C611D7-C5A4-4C59-973F-9D2493769D29"), "Grécia", "GR", "GRC", Seeded, Seeded, false },
                    { new Guid("071E9DB2-198E-4F1E-8877-39632323AE90"), "Guatemala", "GT", "GTM", Seeded, Seeded, false },
                    { new Guid("86DC63D6-70D9-4605-9E06-559F9079F1FC"), "Guame", "GU", "GUM", Seeded, Seeded, false },
                    { new Guid("677B80F5-29D1-4602-A725-97ABB714E892"), "Guiné-Bissau", "GW", "GNB", Seeded, Seeded, false },
                    { new Guid("E12689A0-5EF7-409E-80CF-A17FD7BCCF75"), "Guiana", "GY", "GUY", Seeded, Seeded, false },
                    { new Guid("8CBD4FC1-0DCE-42AE-AEF6-94EBA5BD7B7C"), "Hong Kong", "HK", "HKG", Seeded, Seeded, false },
                    { new Guid("68D5E030-4B83-4BDD-A6F0-FA5308AD90D3"), "Honduras", "HN", "HND", Seeded, Seeded, false },
                    { new Guid("91494350-A1BE-44B9-AD40-C3A4664EA69C"), "Croácia", "HR", "HRV", Seeded, Seeded, false },
                    { new Guid("AFE871E0-7208-44C2-B8B7-DC57CEEA4581"), "Haiti", "HT", "HTI", Seeded, Seeded, false },
                    { new Guid("ED743B7E-A1B6-4B90-B048-75549ED0929A"), "Hungria", "HU", "HUN", Seeded, Seeded, false },
                    { new Guid("5E973FB9-C36C-4B5F-8A2F-F1F146F5D975"), "Indonésia", "ID", "IDN", Seeded, Seeded, false },
                    { new Guid("211D6845-78C1-4AE4-BC1B-797BF9CE8D58"), "Irlanda", "IE", "IRL", Seeded, Seeded, false },
                    { new Guid("7C884D8A-E407-40F0-8168-D385C9D0E049"), "Israel", "IL", "ISR", Seeded, Seeded, false },
                    { new Guid("103820B9-E981-4378-8247-EAA95FF9484A"), "Ilha de Man", "IM", "IMN", Seeded, Seeded, false },
                    { new Guid("1D81D84E-512C-4D43-B96A-5533FE71E824"), "Índia", "IN", "IND", Seeded, Seeded, false },
                    { new Guid("486B3B3C-9FF0-46D6-879E-4DA05C27D2E1"), "Território Britânico do Oceano Índico", "IO", "IOT", Seeded, Seeded, false },
                    { new Guid("D1827E33-DE92-4BE5-9680-359903CB86C9"), "Iraque", "IQ", "IRQ", Seeded, Seeded, false },
                    { new Guid("3F4CC546-2CC5-4B62-B73E-32B9F661FFB3"), "Irão", "IR", "IRN", Seeded, Seeded, false },
                    { new Guid("6D7F305D-47FE-4EF1-8EB1-ACCD6F72D369"), "Islândia", "IS", "ISL", Seeded, Seeded, false },
                    { new Guid("1B36370A-56B8-4307-B311-3DDC12584504"), "Itália", "IT", "ITA", Seeded, Seeded, false },
                    { new Guid("36EE48AB-7104-4392-80F4-87A685BC3149"), "Jersey", "JE", "JEY", Seeded, Seeded, false },
                    { new Guid("EFC43FFD-6599-4802-9A1D-1B9EBBBB324A"), "Jamaica", "JM", "JAM", Seeded, Seeded, false },
                    { new Guid("8D76CBF0-EE67-4BF1-AEBF-6D1D4FF0E4AF"), "Jordânia", "JO", "JOR", Seeded, Seeded, false },
                    { new Guid("16F54111-051C-4EB0-958B-EF1EEDEEE766"), "Japão", "JP", "JPN", Seeded, Seeded, false },
                    { new Guid("5B5C9EA3-7D81-4408-84A0-B096DE3DB6FC"), "Quénia", "KE", "KEN", Seeded, Seeded, false },
                    { new Guid("D671F85C-2323-4B79-9238-B5ADB47C8DA6"), "Quirguistão", "KG", "KGZ", Seeded, Seeded, false },
                    { new Guid("CFAC445F-2551-40A4-A4B5-DAC0BFAF10CB"), "Camboja", "KH", "KHM", Seeded, Seeded, false },
                    { new Guid("AF0EAA3F-DD21-4FDF-B7F7-696180F48036"), "Quiribáti", "KI", "KIR", Seeded, Seeded, false },
                    { new Guid("841CF10B-9752-437F-8795-D6A99B30EA6F"), "Comores", "KM", "COM", Seeded, Seeded, false },
                    { new Guid("112A0DBA-92EB-44F3-BE60-20DA7DEAA70A"), "São Cristóvão e Neves", "KN", "KNA", Seeded, Seeded, false },
                    { new Guid("7E3DB1A8-9EC8-4EA6-B958-5AB3BD0E0C77"), "Coreia do Norte", "KP", "PRK", Seeded, Seeded, false },
                    { new Guid("A7177A8E-F2FC-42B0-AE75-CA428371D18F"), "Coreia do Sul", "KR", "KOR", Seeded, Seeded, false },
                    { new Guid("557CA61F-9768-471A-A2E4-AD07EEDD8155"), "Koweit", "KW", "KWT", Seeded, Seeded, false },
                    { new Guid("4C0C9E85-629A-4D85-B717-2F722ACC73E4"), "Ilhas Caimão", "KY", "CYM", Seeded, Seeded, false },
                    { new Guid("343523D1-C1ED-41E2-9E3D-B6F62C8AA900"), "Cazaquistão", "KZ", "KAZ", Seeded, Seeded, false },
                    { new Guid("72E2246B-832B-41E5-9D76-E3BD1AAAE509"), "Laos", "LA", "LAO", Seeded, Seeded, false },
                    { new Guid("3A7F78FA-51A1-41D8-983B-2CF2676587F6"), "Líbano", "LB", "LBN", Seeded, Seeded, false },
                    { new Guid("534F74CC-493E-4D01-9C41-6641E8BE676C"), "Santa Lúcia", "LC", "LCA", Seeded, Seeded, false },
                    { new Guid("1D1FA597-EA89-435F-B3D1-FC62CD5B7055"), "Listenstaine", "LI", "LIE", Seeded, Seeded, false },
                    { new Guid("EE68903B-E4E8-4700-9402-02995EA69D2E"), "Sri Lanca", "LK", "LKA", Seeded, Seeded, false },
                    { new Guid("CD093EC8-14B7-4DD2-9720-9D77B1F0C914"), "Libéria", "LR", "LBR", Seeded, Seeded, false },
                    { new Guid("8442DF3C-1F0F-4CA4-9491-8561443ED27A"), "Lesoto", "LS", "LSO", Seeded, Seeded, false },
                    { new Guid("56910609-C0E6-432E-BE0A-919215F62F49"), "Lituânia", "LT", "LTU", Seeded, Seeded, false },
                    { new Guid("D616F93A-AC18-4CCD-B0AA-DDC3275C5838"), "Luxemburgo", "LU", "LUX", Seeded, Seeded, false },
                    { new Guid("3DC3AC1E-6F22-4731-931E-5B93C1059127"), "Letónia", "LV", "LVA", Seeded, Seeded, false },
                    { new Guid("6B17EFB0-2814-43EE-A7EA-1DD612FD306F"), "Líbia", "LY", "LBY", Seeded, Seeded, false },
                    { new Guid("28A45C98-8B0E-4A0B-B41A-A5078A20D7F1"), "Marrocos", "MA", "MAR", Seeded, Seeded, false },
                    { new Guid("63DBC1EB-A39C-432C-AB78-37B34CAE351F"), "Mónaco", "MC", "MCO", Seeded, Seeded, false },
                    { new Guid("FCEAE4B5-D4AB-484F-B872-227853150C15"), "Moldávia", "MD", "MDA", Seeded, Seeded, false },
                    { new Guid("A45E2331-7CE6-4E26-9415-96731EABAA3E"), "Montenegro", "ME", "MNE", Seeded, Seeded, false },
                    { new Guid("7FDA8FDB-491D-47FE-90F2-7551C3818A16"), "São Martinho (Saint-Martin)", "MF", "MAF", Seeded, Seeded, false },
                    { new Guid("4E6D315E-DAE3-42DE-BC20-D2A069E48F26"), "Madagáscar", "MG", "MDG", Seeded, Seeded, false },
                    { new Guid("BCB177BA-4524-4FBC-AD2D-E9807975080C"), "Ilhas Marshall", "MH", "MHL", Seeded, Seeded, false },
                    { new Guid("CD288E32-E9F9-46D4-8994-7CBA1F54949F"), "Macedónia do Norte", "MK", "MKD", Seeded, Seeded, false },
                    { new Guid("091102FE-CA3D-4926-8E7B-B43C2256916B"), "Mali", "ML", "MLI", Seeded, Seeded, false },
                    { new Guid("9295411D-F6D7-4E84-8EB5-14311AC3BA90"), "Mianmar", "MM", "MMR", Seeded, Seeded, false },
                    { new Guid("F9018FFF-6B25-492E-95CB-7A3065C99F3D"), "Mongólia", "MN", "MNG", Seeded, Seeded, false },
                    { new Guid("7820BACE-FAFB-49BF-9D7C-1AAB30C802BD"), "Macau", "MO", "MAC", Seeded, Seeded, false },
                    { new Guid("FE4BAA67-EE06-4CBD-B0C9-338DE85479CD"), "Ilhas Marianas do Norte", "MP", "MNP", Seeded, Seeded, false },
                    { new Guid("D88228A3-A0F1-41F5-BF58-893B4A50FC91"), "Martinica", "MQ", "MTQ", Seeded, Seeded, false },
                    { new Guid("BFA83906-C99D-46C8-BCB7-A1BA350EF37D"), "Mauritânia", "MR", "MRT", Seeded, Seeded, false },
                    { new Guid("528FAF9D-E83A-4347-90FA-90DC5CF74215"), "Monserrate", "MS", "MSR", Seeded, Seeded, false },
                    { new Guid("F5051D18-CAFD-4DC5-B233-F931C3DA6CC4"), "Malta", "MT", "MLT", Seeded, Seeded, false },
                    { new Guid("95896B2A-42C9-469E-B8D0-E13F11DAF3F8"), "Maurícia", "MU", "MUS", Seeded, Seeded, false },
                    { new Guid("04EF4DBD-FCC5-403F-8DB5-38655A6228FC"), "Maldivas", "MV", "MDV", Seeded, Seeded, false },
                    { new Guid("2EFFF324-86E7-4527-9586-1A0DD5DCFFD1"), "Maláui", "MW", "MWI", Seeded, Seeded, false },
                    { new Guid("C19914CC-383A-4151-AF31-93DD9B604BD3"), "México", "MX", "MEX", Seeded, Seeded, false },
                    { new Guid("B7FE94FA-0732-46D1-9533-5141F684C4CB"), "Malásia", "MY", "MYS", Seeded, Seeded, false },
                    { new Guid("2A9177EF-B39C-48D0-BDB4-DC405F29A5C6"), "Moçambique", "MZ", "MOZ", Seeded, Seeded, false },
                    { new Guid("DC051F1A-70B3-4680-82B8-8DB85A2651A5"), "Namíbia", "NA", "NAM", Seeded, Seeded, false },
                    { new Guid("EB6F433D-4DE6-4180-BC79-ED7A4ED571B4"), "Nova Caledónia", "NC", "NCL", Seeded, Seeded, false },
                    { new Guid("049775F3-6DB4-40C8-8E2E-30A103190FB7"), "Níger", "NE", "NER", Seeded, Seeded, false },
                    { new Guid("9300C13D-CCDA-424E-9541-6063F64570EE"), "Ilha Norfolk", "NF", "NFK", Seeded, Seeded, false },
                    { new Guid("2942EA33-7F93-4C49-A988-9BBFEFB1919B"), "Nigéria", "NG", "NGA", Seeded, Seeded, false },
                    { new Guid("BD15453F-C661-47B6-8031-33E3CDE74CF7"), "Nicarágua", "NI", "NIC", Seeded, Seeded, false },
                    { new Guid("4B32B797-8FAB-4370-B8E2-2070E7C9E293"), "Países Baixos", "NL", "NLD", Seeded, Seeded, false },
                    { new Guid("111BD68D-DF1C-40B8-8247-5DED8C56213F"), "Noruega", "NO", "NOR", Seeded, Seeded, false },
                    { new Guid("06BBC30D-154F-4452-B7D0-DFDC0E444A58"), "Nepal", "NP", "NPL", Seeded, Seeded, false },
                    { new Guid("C59D16D8-2121-4BFD-957C-95C51EEFC4CF"), "Nauru", "NR", "NRU", Seeded, Seeded, false },
                    { new Guid("294B624B-3F04-4120-BCBC-19FF4342B546"), "Niuê", "NU", "NIU", Seeded, Seeded, false },
                    { new Guid("F3933600-BE3C-4966-8E18-0682D5C92611"), "Nova Zelândia", "NZ", "NZL", Seeded, Seeded, false },
                    { new Guid("E7D086E3-E46F-435E-8CE9-C5BEDD1C8899"), "Omã", "OM", "OMN", Seeded, Seeded, false },
                    { new Guid("B99DF2CB-5417-47C4-B803-2F7CFFC0C335"), "Panamá", "PA", "PAN", Seeded, Seeded, false },
                    { new Guid("BC69C77C-34A2-42C0-B1D2-8459BDA1ADD9"), "Peru", "PE", "PER", Seeded, Seeded, false },
                    { new Guid("6D208B52-4D65-429E-9119-F22A868B9A30"), "Polinésia Francesa", "PF", "PYF", Seeded, Seeded, false },
                    { new Guid("8FE33BCE-9023-4123-B3A3-25ADF473E2C7"), "Papua-Nova Guiné", "PG", "PNG", Seeded, Seeded, false },
                    { new Guid("ECB50927-BE2F-4187-845F-06ECA14C66AB"), "Filipinas", "PH", "PHL", Seeded, Seeded, false },
                    { new Guid("EB876F34-BDE6-4BF7-8D8D-50757AB3CA43"), "Paquistão", "PK", "PAK", Seeded, Seeded, false },
                    { new Guid("5FEAC167-E6DC-45DF-909D-03B124ECD0DD"), "Polónia", "PL", "POL", Seeded, Seeded, false },
                    { new Guid("9CA91400-3AC8-43B1-B39B-A6FF6CA38176"), "São Pedro e Miquelão", "PM", "SPM", Seeded, Seeded, false },
                    { new Guid("E91DBC46-2B51-4DCA-BF36-592C1F729710"), "Ilhas Pitcairn", "PN", "PCN", Seeded, Seeded, false },
                    { new Guid("77FA18FD-8D3C-4DA1-B955-03FBD2F2C8FF"), "Porto Rico", "PR", "PRI", Seeded, Seeded, false },
                    { new Guid("8839C270-F15E-4762-B02E-4B6C4050A3C4"), "Territórios palestinianos", "PS", "PSE", Seeded, Seeded, false },
                    { new Guid("D889891B-6103-4737-B836-978FC7544932"), "Portugal", "PT", "PRT", Seeded, Seeded, false },
                    { new Guid("1DE8CFB4-49A0-47E0-99DB-AD8662A4B42C"), "Palau", "PW", "PLW", Seeded, Seeded, false },
                    { new Guid("F62F678F-2AC0-4FAB-AE6E-01B268655ED0"), "Paraguai", "PY", "PRY", Seeded, Seeded, false },
                    { new Guid("B67F86A8-1B51-4CAE-BA37-62A704F997C1"), "Catar", "QA", "QAT", Seeded, Seeded, false },
                    { new Guid("A6D62BE7-71B8-43E2-8717-41A68755915A"), "Reunião", "RE", "REU", Seeded, Seeded, false },
                    { new Guid("BE88609F-1C1D-490F-ABF6-621662474B86"), "Roménia", "RO", "ROU", Seeded, Seeded, false },
                    { new Guid("D10B4344-4412-47F4-87C5-5231C14779A1"), "Sérvia", "RS", "SRB", Seeded, Seeded, false },
                    { new Guid("D908992E-0701-42C2-B78B-3574301858C8"), "Rússia", "RU", "RUS", Seeded, Seeded, false },
                    { new Guid("D32DBD02-4A27-442D-A32C-EB3164B4C88A"), "Ruanda", "RW", "RWA", Seeded, Seeded, false },
                    { new Guid("A898FB6C-80DD-4A64-8092-1A5B83020DAE"), "Arábia Saudita", "SA", "SAU", Seeded, Seeded, false },
                    { new Guid("F662627C-BC3B-4B1D-995D-48DD3AF33CC1"), "Ilhas Salomão", "SB", "SLB", Seeded, Seeded, false },
                    { new Guid("85535573-B08E-4C0F-A2E0-D50C7E122728"), "Seicheles", "SC", "SYC", Seeded, Seeded, false },
                    { new Guid("94592768-706A-4B44-8054-705A29F8360C"), "Sudão", "SD", "SDN", Seeded, Seeded, false },
                    { new Guid("3295946F-6E72-4560-9031-DD529A0B4F29"), "Suécia", "SE", "SWE", Seeded, Seeded, false },
                    { new Guid("0469833F-BC87-4979-91F5-AE432283ED42"), "Singapura", "SG", "SGP", Seeded, Seeded, false },
                    { new Guid("23066BC2-8FA0-448E-A075-78AFF26E7C90"), "Santa Helena", "SH", "SHN", Seeded, Seeded, false },
                    { new Guid("0B882E1E-2BC3-4D8E-8B9A-2F15AD8DC70D"), "Eslovénia", "SI", "SVN", Seeded, Seeded, false },
                    { new Guid("03A15A3B-EC0E-49CA-92C7-DA27958C0764"), "Svalbard e Jan Mayen", "SJ", "SJM", Seeded, Seeded, false },
                    { new Guid("0A9A959A-7B59-4561-A20A-2576343A7265"), "Eslováquia", "SK", "SVK", Seeded, Seeded, false },
                    { new Guid("8EBBA6DF-E468-489F-BA94-65B64C012EAA"), "Serra Leoa", "SL", "SLE", Seeded, Seeded, false },
                    { new Guid("8327B358-9A84-4F64-9D98-333C161CA3D9"), "São Marinho", "SM", "SMR", Seeded, Seeded, false },
                    { new Guid("FCECABDA-2AF9-4934-BDF6-543495960BEE"), "Senegal", "SN", "SEN", Seeded, Seeded, false },
                    { new Guid("99B8F8D2-F9DB-438F-9E87-E0DA52E23CA4"), "Somália", "SO", "SOM", Seeded, Seeded, false },
                    { new Guid("A886247C-156F-4760-969F-7E9F4AE8F8F2"), "Suriname", "SR", "SUR", Seeded, Seeded, false },
                    { new Guid("BD4DFC72-F741-4D1C-BA1B-64B0D0200A37"), "Sudão do Sul", "SS", "SSD", Seeded, Seeded, false },
                    { new Guid("F9466748-7633-484A-BF4F-42DF8BFA5FD7"), "São Tomé e Príncipe", "ST", "STP", Seeded, Seeded, false },
                    { new Guid("8260147F-FBE0-4624-BDD9-76DDA49BA4A6"), "Salvador", "SV", "SLV", Seeded, Seeded, false },
                    { new Guid("9B1DC383-9F16-4559-8E00-896FB346114A"), "São Martinho (Sint Maarten)", "SX", "SXM", Seeded, Seeded, false },
                    { new Guid("6F1FA6F0-8F77-41B8-B696-BE42F3B9496A"), "Síria", "SY", "SYR", Seeded, Seeded, false },
                    { new Guid("C2852A26-C49C-42B4-852F-B351AECCDA34"), "Essuatíni", "SZ", "SWZ", Seeded, Seeded, false },
                    { new Guid("49E3E3F1-47D6-4609-A046-F40B8DDEA3C2"), "Ilhas Turcas e Caicos", "TC", "TCA", Seeded, Seeded, false },
                    { new Guid("7EFCBBA1-9F13-49E2-B63E-E0AEF858778E"), "Chade", "TD", "TCD", Seeded, Seeded, false },
                    { new Guid("569B77D8-216A-482B-B959-55365D7D1E4B"), "Togo", "TG", "TGO", Seeded, Seeded, false },
                    { new Guid("566C0FA2-9107-4224-AAFE-4148F0253276"), "Tailândia", "TH", "THA", Seeded, Seeded, false },
                    { new Guid("8C4A9AAA-2A07-4B86-B57C-9AE4785099F0"), "Tajiquistão", "TJ", "TJK", Seeded, Seeded, false },
                    { new Guid("326EE638-B246-401F-BDA1-E582DDA082A4"), "Toquelau", "TK", "TKL", Seeded, Seeded, false },
                    { new Guid("21989147-C450-473F-BF2C-20FAA34FE9A1"), "Timor-Leste", "TL", "TLS", Seeded, Seeded, false },
                    { new Guid("2669EC17-B789-44C5-AF3B-BB2B3D6A45A8"), "Turquemenistão", "TM", "TKM", Seeded, Seeded, false },
                    { new Guid("7F6CB9B9-EF29-4E66-BCE9-74A030687ABE"), "Tunísia", "TN", "TUN", Seeded, Seeded, false },
                    { new Guid("E47E8F79-4D8F-4797-89BA-131966BA1B88"), "Tonga", "TO", "TON", Seeded, Seeded, false },
                    { new Guid("BC70C378-EB0B-4C03-9DF7-6B895CDFC33E"), "Turquia", "TR", "TUR", Seeded, Seeded, false },
                    { new Guid("EB2EA3DC-0469-40CF-8D3D-B18468BFF899"), "Trindade e Tobago", "TT", "TTO", Seeded, Seeded, false },
                    { new Guid("0325F414-A5FD-4554-A685-75D2A42637E9"), "Tuvalu", "TV", "TUV", Seeded, Seeded, false },
                    { new Guid("20EFB471-2E86-45A2-9984-803902D5FA87"), "Taiwan", "TW", "TWN", Seeded, Seeded, false },
                    { new Guid("004722E0-1765-4CF7-817C-A74AE5976C1F"), "Tanzânia", "TZ", "TZA", Seeded, Seeded, false },
                    { new Guid("9B7561F0-2FB0-40C1-AB79-3A89B3F8E767"), "Ucrânia", "UA", "UKR", Seeded, Seeded, false },
                    { new Guid("5F6DF600-AC47-4C76-A808-76C059DC6BEA"), "Uganda", "UG", "UGA", Seeded, Seeded, false },
                    { new Guid("5C0E60AC-96CF-4EEC-8ABB-69B67CD68B46"), "Ilhas Menores Afastadas dos EUA", "UM", "UMI", Seeded, Seeded, false },
                    { new Guid("E57A2699-F4A4-4D88-8331-EF4497AF11AB"), "Estados Unidos", "US", "USA", Seeded, Seeded, false },
                    { new Guid("CD154E1B-56D8-4B11-AF73-4DAEA1797C3F"), "Uruguai", "UY", "URY", Seeded, Seeded, false },
                    { new Guid("077D00ED-E5F3-400F-9B5C-FAFB6A1A17D3"), "Usbequistão", "UZ", "UZB", Seeded, Seeded, false },
                    { new Guid("E08F2792-D28C-4D87-8AEC-512FB0AC5586"), "Cidade do Vaticano", "VA", "VAT", Seeded, Seeded, false },
                    { new Guid("6A918E2A-6ACE-4028-A851-63177C4A4343"), "São Vicente e Granadinas", "VC", "VCT", Seeded, Seeded, false },
                    { new Guid("FE6FF1DF-951A-489C-AFEE-1ECDF252FD57"), "Venezuela", "VE", "VEN", Seeded, Seeded, false },
                    { new Guid("63C51607-8415-4BAB-B4F5-12D8B5412446"), "Ilhas Virgens Britânicas", "VG", "VGB", Seeded, Seeded, false },
                    { new Guid("AEF21C6F-80DF-48B4-A11E-61ADAA7EAC72"), "Ilhas Virgens dos EUA", "VI", "VIR", Seeded, Seeded, false },
                    { new Guid("5878FFE4-F6E7-417B-9765-5E729FC7A10F"), "Vietname", "VN", "VNM", Seeded, Seeded, false },
                    { new Guid("817C959E-5C02-49DA-8359-A5CD0D1AC17A"), "Vanuatu", "VU", "VUT", Seeded, Seeded, false },
                    { new Guid("822361A1-C643-4383-A1CB-5517080860F6"), "Wallis e Futuna", "WF", "WLF", Seeded, Seeded, false },
                    { new Guid("906E4CEC-071C-4DDE-B12F-61A7E5B7E1A7"), "Samoa", "WS", "WSM", Seeded, Seeded, false },
                    { new Guid("5F5F10A8-DD06-4E35-B9A5-C061A601F225"), "Kosovo", "XK", "XKK", Seeded, Seeded, false },
                    { new Guid("66EDEF3C-808A-4501-99E4-343A59160811"), "Iémen", "YE", "YEM", Seeded, Seeded, false },
                    { new Guid("DD6836B7-FEA0-4A6C-9291-F469F438B472"), "Maiote", "YT", "MYT", Seeded, Seeded, false },
                    { new Guid("B44EC9FF-A188-4D0C-9DE8-99F75BF307A2"), "África do Sul", "ZA", "ZAF", Seeded, Seeded, false },
                    { new Guid("12B8D482-E266-4672-BD35-6685CC687799"), "Zâmbia", "ZM", "ZMB", Seeded, Seeded, false },
                    { new Guid("AF7D044D-A0A0-4BD7-864D-3C9AEC1B45AE"), "Zimbabué", "ZW", "ZWE", Seeded, Seeded, false },
                });

            // The single company row; its name and GS1 prefix are set in the back office.
            migrationBuilder.InsertData(
                table: "Company",
                columns: new[] { "Id", "Name", "GS1Prefix", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("C1817B19-6957-469A-B1BA-8BF15A2A213B"), "Empresa", "", Seeded, Seeded, false },
                });

            // The first user, "sa" (the back office treats it as super user): password "bralebex" (stored as the BCrypt
            // hash the logins check) and PIN 1234. Both are meant to be changed after the first login.
            migrationBuilder.InsertData(
                table: "Users",
                columns: new[] { "Id", "Username", "Name", "Email", "Password", "PinCode", "IsActive", "IsSuperAdmin", "IsSystemUser", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER", "INTEGER", "INTEGER", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("8A874279-1C09-489F-9D39-4C554823EB81"), "sa", "Administrador", "", "$2a$11$ark1faV7l8yxrFn3MumYv.Cm9nbWF5cbAjhhk82DAK3vox0DfS9AS", "1234", true, true, true, Seeded, Seeded, false },
                });
        }
    }
}
