/*
 * Defines a fixed catalogue of permissions as static instances of a sealed record. Each instance
 * has a dotted code, an area, a Portuguese display name and description, an action verb and a
 * position within its area. Static field initializers build every instance and then gather them
 * into one private list, and all lookups go through that list. List() returns the whole catalogue
 * in declaration order, List(areaCode) filters one area and orders it by SortOrder, and FromCode
 * maps a code string back to its instance or throws. Area turns the stored enum into the richer
 * area object each time it is read.
 */
using Bralebex.Core.Enums;

namespace Bralebex.Core.ValueObjects;

/// <summary>
/// As a record, two Permission values are equal when Code, AreaCode, Name, Description, Action and
/// SortOrder all match. Area is computed and has no backing field, so it takes no part in equality
/// or hashing. The constructor is private, so code outside this type cannot create permissions with
/// new and reaches them through the static members, List or FromCode.
/// </summary>
public sealed record Permission
{
    /// <summary>
    /// Access entries all use "access" as their Action rather than the last segment of the code, so
    /// Action cannot be derived by splitting Code. For example, this entry's code ends in
    /// "backoffice". SortOrder starts at 10 and rises by 10 through the five access entries to 50.
    /// </summary>
    public static readonly Permission AccessBackoffice = new(
        "access.backoffice",
        PermissionAreaCode.Access,
        "Aceder ao Backoffice",
        "Permite iniciar sessão e utilizar a interface de Backoffice.",
        "access",
        10);

    public static readonly Permission AccessTerminalTouch = new(
        "access.terminal.touch",
        PermissionAreaCode.Access,
        "Aceder ao terminal touch",
        "Permite iniciar sessão e operar terminais touch fixos.",
        "access",
        20);

    public static readonly Permission AccessTerminalHandheld = new(
        "access.terminal.handheld",
        PermissionAreaCode.Access,
        "Aceder ao terminal móvel",
        "Permite iniciar sessão e operar terminais móveis/handheld.",
        "access",
        30);

    public static readonly Permission AccessPrintServer = new(
        "access.printserver",
        PermissionAreaCode.Access,
        "Aceder ao serviço de impressão",
        "Permite utilizar o serviço de impressão associado ao sistema.",
        "access",
        40);

    public static readonly Permission AccessApi = new(
        "access.api",
        PermissionAreaCode.Access,
        "Aceder à API/integrações",
        "Permite autenticação e utilização de endpoints de integração.",
        "access",
        50);

    /// <summary>
    /// Security starts its own SortOrder sequence at 10, as every area does. A SortOrder value only
    /// ranks entries that share the same AreaCode, which is how List(areaCode) uses it. It means
    /// nothing when compared across areas.
    /// </summary>
    public static readonly Permission SecurityUsersView = new(
        "security.users.view",
        PermissionAreaCode.Security,
        "Consultar utilizadores",
        "Permite consultar utilizadores e respetivo estado.",
        "view",
        10);

    /// <summary>
    /// Passwords and PINs fall under this single manage entry along with the user records, as the
    /// description states. No separate code exists for them, so FromCode has nothing finer to
    /// return.
    /// </summary>
    public static readonly Permission SecurityUsersManage = new(
        "security.users.manage",
        PermissionAreaCode.Security,
        "Gerir utilizadores",
        "Permite criar, alterar, desativar utilizadores, palavras-passe e PINs.",
        "manage",
        20);

    public static readonly Permission SecurityRolesView = new(
        "security.roles.view",
        PermissionAreaCode.Security,
        "Consultar funções",
        "Permite consultar funções e permissões atribuídas.",
        "view",
        30);

    public static readonly Permission SecurityRolesManage = new(
        "security.roles.manage",
        PermissionAreaCode.Security,
        "Gerir funções e permissões",
        "Permite criar, alterar e desativar funções, incluindo permissões atribuídas.",
        "manage",
        40);

    /// <summary>
    /// "revoke" is an Action used only by this entry. Action values are free strings, and nothing
    /// checks them against a fixed set.
    /// </summary>
    public static readonly Permission SecuritySessionsRevoke = new(
        "security.sessions.revoke",
        PermissionAreaCode.Security,
        "Terminar sessões de utilizador",
        "Permite revogar sessões ativas de utilizadores.",
        "revoke",
        50);

    /// <summary>
    /// System entries run from 10 to 90 in steps of 10. The gaps mean a new entry can take a value
    /// such as 15 and sort between two existing ones without renumbering the rest.
    /// </summary>
    public static readonly Permission SystemSettingsView = new(
        "system.settings.view",
        PermissionAreaCode.System,
        "Consultar configurações do sistema",
        "Permite consultar configurações técnicas do sistema.",
        "view",
        10);

    public static readonly Permission SystemSettingsManage = new(
        "system.settings.manage",
        PermissionAreaCode.System,
        "Alterar configurações do sistema",
        "Permite alterar parâmetros técnicos do sistema.",
        "manage",
        20);

    public static readonly Permission SystemTerminalsView = new(
        "system.terminals.view",
        PermissionAreaCode.System,
        "Consultar terminais",
        "Permite consultar terminais configurados.",
        "view",
        30);

    public static readonly Permission SystemTerminalsManage = new(
        "system.terminals.manage",
        PermissionAreaCode.System,
        "Gerir terminais",
        "Permite criar, alterar e desativar terminais.",
        "manage",
        40);

    /// <summary>
    /// The code segment "terminaltemplates" is written as one lower-case word. FromCode compares
    /// codes exactly, so a caller must use this spelling and not a dotted or camel-cased variant.
    /// </summary>
    public static readonly Permission SystemTerminalTemplatesManage = new(
        "system.terminaltemplates.manage",
        PermissionAreaCode.System,
        "Gerir modelos de terminal",
        "Permite gerir modelos, ecrãs e configuração funcional de terminais.",
        "manage",
        50);

    public static readonly Permission SystemPrintersManage = new(
        "system.printers.manage",
        PermissionAreaCode.System,
        "Gerir impressoras",
        "Permite configurar impressoras e mapeamentos de impressão.",
        "manage",
        60);

    /// <summary>
    /// "clear" and "check" (next entry) are single-use actions in this area. Any grouping by Action
    /// must handle values that occur only once.
    /// </summary>
    public static readonly Permission SystemCacheClear = new(
        "system.cache.clear",
        PermissionAreaCode.System,
        "Limpar cache do servidor",
        "Permite limpar a cache operacional do servidor.",
        "clear",
        70);

    public static readonly Permission SystemUpdatesCheck = new(
        "system.updates.check",
        PermissionAreaCode.System,
        "Verificar atualizações",
        "Permite verificar atualizações disponíveis.",
        "check",
        80);

    public static readonly Permission SystemDiagnosticsView = new(
        "system.diagnostics.view",
        PermissionAreaCode.System,
        "Consultar diagnóstico técnico",
        "Permite consultar informação de diagnóstico técnico.",
        "view",
        90);

    /// <summary>
    /// Configuration follows the same pattern as the other areas: the first segment of the code is
    /// the area's enum name in lower case, here "configuration" for
    /// PermissionAreaCode.Configuration. That pattern holds for every entry in this type, but no
    /// code enforces it.
    /// </summary>
    public static readonly Permission ConfigurationCompanyView = new(
        "configuration.company.view",
        PermissionAreaCode.Configuration,
        "Consultar dados da empresa",
        "Permite consultar os dados da empresa configurada.",
        "view",
        10);

    public static readonly Permission ConfigurationCompanyManage = new(
        "configuration.company.manage",
        PermissionAreaCode.Configuration,
        "Gerir dados da empresa",
        "Permite alterar os dados da empresa configurada.",
        "manage",
        20);

    /// <summary>
    /// Series have only a manage entry and no matching view entry. Pairs of view and manage entries
    /// are therefore not guaranteed for every subject in this catalogue.
    /// </summary>
    public static readonly Permission ConfigurationSeriesManage = new(
        "configuration.series.manage",
        PermissionAreaCode.Configuration,
        "Gerir séries",
        "Permite gerir séries documentais.",
        "manage",
        30);

    public static readonly Permission ConfigurationLocationsView = new(
        "configuration.locations.view",
        PermissionAreaCode.Configuration,
        "Consultar locais",
        "Permite consultar locais, armazéns e localizações.",
        "view",
        40);

    public static readonly Permission ConfigurationLocationsManage = new(
        "configuration.locations.manage",
        PermissionAreaCode.Configuration,
        "Gerir locais",
        "Permite criar, alterar e desativar locais, armazéns e localizações.",
        "manage",
        50);

    public static readonly Permission ConfigurationUomsView = new(
        "configuration.uoms.view",
        PermissionAreaCode.Configuration,
        "Consultar unidades",
        "Permite consultar unidades globais e unidades de produto.",
        "view",
        60);

    public static readonly Permission ConfigurationUomsManage = new(
        "configuration.uoms.manage",
        PermissionAreaCode.Configuration,
        "Gerir unidades",
        "Permite gerir unidades globais e unidades de produto.",
        "manage",
        70);

    /// <summary>
    /// This entry's code uses "eggclasses" as one segment. Its area is Configuration, while the
    /// graders that classify eggs are listed under Production further down.
    /// </summary>
    public static readonly Permission ConfigurationEggClassesManage = new(
        "configuration.eggclasses.manage",
        PermissionAreaCode.Configuration,
        "Gerir tamanhos/classes de ovos",
        "Permite gerir tamanhos, classes e dados base de classificação de ovos.",
        "manage",
        80);

    /// <summary>
    /// Collection entries cover a document lifecycle with view, create, update, confirm and cancel
    /// as separate codes, each with its own Action. Holding one of them implies nothing about the
    /// others within this type.
    /// </summary>
    public static readonly Permission CollectionGuidesView = new(
        "collection.guides.view",
        PermissionAreaCode.Collection,
        "Consultar guias de recolha",
        "Permite consultar guias de recolha.",
        "view",
        10);

    public static readonly Permission CollectionGuidesCreate = new(
        "collection.guides.create",
        PermissionAreaCode.Collection,
        "Criar guias de recolha",
        "Permite criar guias de recolha.",
        "create",
        20);

    public static readonly Permission CollectionGuidesUpdate = new(
        "collection.guides.update",
        PermissionAreaCode.Collection,
        "Alterar guias de recolha",
        "Permite alterar guias de recolha.",
        "update",
        30);

    public static readonly Permission CollectionGuidesConfirm = new(
        "collection.guides.confirm",
        PermissionAreaCode.Collection,
        "Confirmar guias de recolha",
        "Permite confirmar guias de recolha.",
        "confirm",
        40);

    public static readonly Permission CollectionGuidesCancel = new(
        "collection.guides.cancel",
        PermissionAreaCode.Collection,
        "Anular guias de recolha",
        "Permite anular guias de recolha.",
        "cancel",
        50);

    public static readonly Permission CollectionDriversView = new(
        "collection.drivers.view",
        PermissionAreaCode.Collection,
        "Consultar motoristas",
        "Permite consultar motoristas associados a recolhas.",
        "view",
        60);

    public static readonly Permission CollectionDriversManage = new(
        "collection.drivers.manage",
        PermissionAreaCode.Collection,
        "Gerir motoristas",
        "Permite criar, alterar e desativar motoristas associados a recolhas.",
        "manage",
        70);

    public static readonly Permission CollectionVehiclesView = new(
        "collection.vehicles.view",
        PermissionAreaCode.Collection,
        "Consultar viaturas",
        "Permite consultar viaturas associadas a recolhas.",
        "view",
        80);

    public static readonly Permission CollectionVehiclesManage = new(
        "collection.vehicles.manage",
        PermissionAreaCode.Collection,
        "Gerir viaturas",
        "Permite criar, alterar e desativar viaturas associadas a recolhas.",
        "manage",
        90);

    /// <summary>
    /// Sales uses the same view-then-manage order for customers and the same lifecycle order for
    /// orders as Collection. SortOrder therefore lists an area's entries in the order of that
    /// workflow.
    /// </summary>
    public static readonly Permission SalesCustomersView = new(
        "sales.customers.view",
        PermissionAreaCode.Sales,
        "Consultar clientes",
        "Permite consultar clientes.",
        "view",
        10);

    public static readonly Permission SalesCustomersManage = new(
        "sales.customers.manage",
        PermissionAreaCode.Sales,
        "Gerir clientes",
        "Permite criar, alterar e desativar clientes.",
        "manage",
        20);

    public static readonly Permission SalesOrdersView = new(
        "sales.orders.view",
        PermissionAreaCode.Sales,
        "Consultar encomendas de cliente",
        "Permite consultar encomendas de cliente.",
        "view",
        30);

    public static readonly Permission SalesOrdersCreate = new(
        "sales.orders.create",
        PermissionAreaCode.Sales,
        "Criar encomendas de cliente",
        "Permite criar encomendas de cliente.",
        "create",
        40);

    public static readonly Permission SalesOrdersUpdate = new(
        "sales.orders.update",
        PermissionAreaCode.Sales,
        "Alterar encomendas de cliente",
        "Permite alterar encomendas de cliente.",
        "update",
        50);

    public static readonly Permission SalesOrdersConfirm = new(
        "sales.orders.confirm",
        PermissionAreaCode.Sales,
        "Confirmar encomendas de cliente",
        "Permite confirmar encomendas de cliente.",
        "confirm",
        60);

    public static readonly Permission SalesOrdersCancel = new(
        "sales.orders.cancel",
        PermissionAreaCode.Sales,
        "Anular encomendas de cliente",
        "Permite anular encomendas de cliente.",
        "cancel",
        70);

    /// <summary>
    /// Purchasing mirrors Sales entry for entry, with suppliers in place of customers and requests
    /// in place of orders. The SortOrder values 10 to 70 line up with the Sales values.
    /// </summary>
    public static readonly Permission PurchasingSuppliersView = new(
        "purchasing.suppliers.view",
        PermissionAreaCode.Purchasing,
        "Consultar fornecedores",
        "Permite consultar fornecedores.",
        "view",
        10);

    public static readonly Permission PurchasingSuppliersManage = new(
        "purchasing.suppliers.manage",
        PermissionAreaCode.Purchasing,
        "Gerir fornecedores",
        "Permite criar, alterar e desativar fornecedores.",
        "manage",
        20);

    public static readonly Permission PurchasingRequestsView = new(
        "purchasing.requests.view",
        PermissionAreaCode.Purchasing,
        "Consultar requisições a fornecedor",
        "Permite consultar requisições a fornecedor.",
        "view",
        30);

    public static readonly Permission PurchasingRequestsCreate = new(
        "purchasing.requests.create",
        PermissionAreaCode.Purchasing,
        "Criar requisições a fornecedor",
        "Permite criar requisições a fornecedor.",
        "create",
        40);

    public static readonly Permission PurchasingRequestsUpdate = new(
        "purchasing.requests.update",
        PermissionAreaCode.Purchasing,
        "Alterar requisições a fornecedor",
        "Permite alterar requisições a fornecedor.",
        "update",
        50);

    public static readonly Permission PurchasingRequestsConfirm = new(
        "purchasing.requests.confirm",
        PermissionAreaCode.Purchasing,
        "Confirmar requisições a fornecedor",
        "Permite confirmar requisições a fornecedor.",
        "confirm",
        60);

    public static readonly Permission PurchasingRequestsCancel = new(
        "purchasing.requests.cancel",
        PermissionAreaCode.Purchasing,
        "Anular requisições a fornecedor",
        "Permite anular requisições a fornecedor.",
        "cancel",
        70);

    /// <summary>
    /// Stocks is one of the longest areas and its SortOrder reaches 150. Values are plain ints, so
    /// there is no upper limit to keep within.
    /// </summary>
    public static readonly Permission StocksProductsView = new(
        "stocks.products.view",
        PermissionAreaCode.Stocks,
        "Consultar produtos",
        "Permite consultar produtos.",
        "view",
        10);

    public static readonly Permission StocksProductsManage = new(
        "stocks.products.manage",
        PermissionAreaCode.Stocks,
        "Gerir produtos",
        "Permite criar, alterar e desativar produtos.",
        "manage",
        20);

    /// <summary>
    /// This code has two segments only, "stocks.view", while most others have three. Code depth
    /// varies across the catalogue, so parsing codes by a fixed segment position would misread
    /// entries like this one.
    /// </summary>
    public static readonly Permission StocksView = new(
        "stocks.view",
        PermissionAreaCode.Stocks,
        "Consultar stocks",
        "Permite consultar existências em stock.",
        "view",
        30);

    public static readonly Permission StocksMovementsCreate = new(
        "stocks.movements.create",
        PermissionAreaCode.Stocks,
        "Criar movimentos internos",
        "Permite criar movimentos internos de stock.",
        "create",
        40);

    /// <summary>
    /// Adjustments, movements and initial stock each have their own create entry. All three share
    /// the Action "create", so Action alone cannot tell them apart; Code is what distinguishes
    /// them.
    /// </summary>
    public static readonly Permission StocksAdjustmentsCreate = new(
        "stocks.adjustments.create",
        PermissionAreaCode.Stocks,
        "Criar ajustes de stock",
        "Permite criar ajustes de stock.",
        "create",
        50);

    public static readonly Permission StocksInitialCreate = new(
        "stocks.initial.create",
        PermissionAreaCode.Stocks,
        "Criar stock inicial",
        "Permite criar documentos de stock inicial.",
        "create",
        60);

    public static readonly Permission StocksLotsView = new(
        "stocks.lots.view",
        PermissionAreaCode.Stocks,
        "Consultar lotes",
        "Permite consultar lotes.",
        "view",
        70);

    public static readonly Permission StocksLotsManage = new(
        "stocks.lots.manage",
        PermissionAreaCode.Stocks,
        "Gerir lotes",
        "Permite gerir lotes.",
        "manage",
        80);

    public static readonly Permission StocksReceivingView = new(
        "stocks.receiving.view",
        PermissionAreaCode.Stocks,
        "Consultar receções",
        "Permite consultar receções de mercadorias.",
        "view",
        90);

    public static readonly Permission StocksReceivingCreate = new(
        "stocks.receiving.create",
        PermissionAreaCode.Stocks,
        "Criar receções",
        "Permite criar receções de mercadorias.",
        "create",
        100);

    public static readonly Permission StocksReceivingUpdate = new(
        "stocks.receiving.update",
        PermissionAreaCode.Stocks,
        "Alterar receções",
        "Permite alterar receções de mercadorias.",
        "update",
        110);

    public static readonly Permission StocksReceivingConfirm = new(
        "stocks.receiving.confirm",
        PermissionAreaCode.Stocks,
        "Confirmar receções",
        "Permite confirmar receções de mercadorias.",
        "confirm",
        120);

    public static readonly Permission StocksReceivingCancel = new(
        "stocks.receiving.cancel",
        PermissionAreaCode.Stocks,
        "Anular receções",
        "Permite anular receções de mercadorias.",
        "cancel",
        130);

    /// <summary>
    /// This is one of the entries with a four-segment code, "stocks.receiving.labels.print". Its
    /// Action is "print" and its area is Stocks, even though label printing also appears under
    /// Reports.
    /// </summary>
    public static readonly Permission StocksReceivingLabelsPrint = new(
        "stocks.receiving.labels.print",
        PermissionAreaCode.Stocks,
        "Imprimir etiquetas de receção",
        "Permite imprimir etiquetas associadas a receções.",
        "print",
        140);

    public static readonly Permission StocksInventoryManage = new(
        "stocks.inventory.manage",
        PermissionAreaCode.Stocks,
        "Gerir inventário",
        "Permite gerir inventário e contagens de stock.",
        "manage",
        150);

    /// <summary>
    /// Production holds the longest list in the catalogue, with SortOrder 10 to 160. Its run
    /// lifecycle adds "start" and "close" to the actions used elsewhere.
    /// </summary>
    public static readonly Permission ProductionRunsView = new(
        "production.runs.view",
        PermissionAreaCode.Production,
        "Consultar produções",
        "Permite consultar produções.",
        "view",
        10);

    /// <summary>
    /// Creating and planning share this one code. Its Action stays "create" even though the display
    /// name mentions planning.
    /// </summary>
    public static readonly Permission ProductionRunsCreate = new(
        "production.runs.create",
        PermissionAreaCode.Production,
        "Criar/planear produções",
        "Permite criar e planear produções.",
        "create",
        20);

    public static readonly Permission ProductionRunsUpdate = new(
        "production.runs.update",
        PermissionAreaCode.Production,
        "Alterar produções",
        "Permite alterar produções.",
        "update",
        30);

    public static readonly Permission ProductionRunsStart = new(
        "production.runs.start",
        PermissionAreaCode.Production,
        "Iniciar produção",
        "Permite iniciar uma produção no chão de fábrica.",
        "start",
        40);

    public static readonly Permission ProductionRunsConfirm = new(
        "production.runs.confirm",
        PermissionAreaCode.Production,
        "Confirmar produção",
        "Permite confirmar produção.",
        "confirm",
        50);

    public static readonly Permission ProductionRunsClose = new(
        "production.runs.close",
        PermissionAreaCode.Production,
        "Fechar produção",
        "Permite fechar uma produção.",
        "close",
        60);

    public static readonly Permission ProductionRunsCancel = new(
        "production.runs.cancel",
        PermissionAreaCode.Production,
        "Anular produção",
        "Permite anular uma produção.",
        "cancel",
        70);

    public static readonly Permission ProductionReplenishmentView = new(
        "production.replenishment.view",
        PermissionAreaCode.Production,
        "Consultar reposições de produção",
        "Permite consultar reposições de produção.",
        "view",
        80);

    /// <summary>
    /// "execute" is used only by this entry. The description ties it to terminal use, but nothing
    /// in this type links it to AccessTerminalTouch or AccessTerminalHandheld.
    /// </summary>
    public static readonly Permission ProductionReplenishmentExecute = new(
        "production.replenishment.execute",
        PermissionAreaCode.Production,
        "Executar reposições de produção",
        "Permite executar reposições de produção em terminal.",
        "execute",
        90);

    public static readonly Permission ProductionLotsView = new(
        "production.lots.view",
        PermissionAreaCode.Production,
        "Consultar lotes de produção",
        "Permite consultar lotes de produção.",
        "view",
        100);

    public static readonly Permission ProductionLotsManage = new(
        "production.lots.manage",
        PermissionAreaCode.Production,
        "Gerir lotes de produção",
        "Permite gerir lotes de produção.",
        "manage",
        110);

    public static readonly Permission ProductionEggGradersView = new(
        "production.egggraders.view",
        PermissionAreaCode.Production,
        "Consultar classificadoras",
        "Permite consultar classificadoras.",
        "view",
        120);

    public static readonly Permission ProductionEggGradersManage = new(
        "production.egggraders.manage",
        PermissionAreaCode.Production,
        "Gerir classificadoras",
        "Permite criar, alterar e desativar classificadoras.",
        "manage",
        130);

    /// <summary>
    /// "configure" is a separate Action from "manage" on the previous entry. A caller checking
    /// graders must pick the right code, because neither entry implies the other here.
    /// </summary>
    public static readonly Permission ProductionEggGradersConfigure = new(
        "production.egggraders.configure",
        PermissionAreaCode.Production,
        "Configurar classificadoras",
        "Permite alterar ligações, pistas e parâmetros técnicos de classificadoras.",
        "configure",
        140);

    public static readonly Permission ProductionPackagingView = new(
        "production.packaging.view",
        PermissionAreaCode.Production,
        "Consultar especificações de embalamento",
        "Permite consultar especificações de embalamento.",
        "view",
        150);

    public static readonly Permission ProductionPackagingManage = new(
        "production.packaging.manage",
        PermissionAreaCode.Production,
        "Gerir especificações de embalamento",
        "Permite criar, alterar e desativar especificações de embalamento.",
        "manage",
        160);

    /// <summary>
    /// Shipping adds "prepare" to its shipment lifecycle, between update and confirm in SortOrder.
    /// List(PermissionAreaCode.Shipping) therefore returns view, create, update, prepare, confirm,
    /// cancel in that order for shipments.
    /// </summary>
    public static readonly Permission ShippingCarriersView = new(
        "shipping.carriers.view",
        PermissionAreaCode.Shipping,
        "Consultar transportadoras",
        "Permite consultar transportadoras.",
        "view",
        10);

    public static readonly Permission ShippingCarriersManage = new(
        "shipping.carriers.manage",
        PermissionAreaCode.Shipping,
        "Gerir transportadoras",
        "Permite criar, alterar e desativar transportadoras.",
        "manage",
        20);

    public static readonly Permission ShippingShipmentsView = new(
        "shipping.shipments.view",
        PermissionAreaCode.Shipping,
        "Consultar expedições",
        "Permite consultar expedições.",
        "view",
        30);

    public static readonly Permission ShippingShipmentsCreate = new(
        "shipping.shipments.create",
        PermissionAreaCode.Shipping,
        "Criar expedições",
        "Permite criar expedições.",
        "create",
        40);

    public static readonly Permission ShippingShipmentsUpdate = new(
        "shipping.shipments.update",
        PermissionAreaCode.Shipping,
        "Alterar expedições",
        "Permite alterar expedições.",
        "update",
        50);

    public static readonly Permission ShippingShipmentsPrepare = new(
        "shipping.shipments.prepare",
        PermissionAreaCode.Shipping,
        "Preparar expedições",
        "Permite preparar expedições.",
        "prepare",
        60);

    public static readonly Permission ShippingShipmentsConfirm = new(
        "shipping.shipments.confirm",
        PermissionAreaCode.Shipping,
        "Confirmar expedições",
        "Permite confirmar expedições.",
        "confirm",
        70);

    public static readonly Permission ShippingShipmentsCancel = new(
        "shipping.shipments.cancel",
        PermissionAreaCode.Shipping,
        "Anular expedições",
        "Permite anular expedições.",
        "cancel",
        80);

    /// <summary>
    /// Shipping documents have only a print entry in this area. The general document print entry is
    /// ReportsDocumentsPrint, which has a different code and area.
    /// </summary>
    public static readonly Permission ShippingDocumentsPrint = new(
        "shipping.documents.print",
        PermissionAreaCode.Shipping,
        "Imprimir documentos de expedição",
        "Permite imprimir documentos de expedição.",
        "print",
        90);

    /// <summary>
    /// No code here links a short code to longer codes that share its prefix. "traceability.view"
    /// and "traceability.lots.view" are separate entries, each found by FromCode only through its
    /// exact string.
    /// </summary>
    public static readonly Permission TraceabilityView = new(
        "traceability.view",
        PermissionAreaCode.Traceability,
        "Consultar rastreabilidade",
        "Permite consultar rastreabilidade.",
        "view",
        10);

    public static readonly Permission TraceabilityLotsView = new(
        "traceability.lots.view",
        PermissionAreaCode.Traceability,
        "Consultar rastreabilidade por lote",
        "Permite consultar rastreabilidade por lote.",
        "view",
        20);

    public static readonly Permission TraceabilityDocumentsView = new(
        "traceability.documents.view",
        PermissionAreaCode.Traceability,
        "Consultar rastreabilidade por documento",
        "Permite consultar rastreabilidade por documento.",
        "view",
        30);

    public static readonly Permission TraceabilityProductionView = new(
        "traceability.production.view",
        PermissionAreaCode.Traceability,
        "Consultar rastreabilidade de produção",
        "Permite consultar rastreabilidade de produção.",
        "view",
        40);

    /// <summary>
    /// "export" is also used by ReportsExport. Two permissions can share both Action and wording
    /// pattern while differing only in Code and AreaCode.
    /// </summary>
    public static readonly Permission TraceabilityExport = new(
        "traceability.export",
        PermissionAreaCode.Traceability,
        "Exportar evidência de rastreabilidade",
        "Permite exportar evidência de rastreabilidade.",
        "export",
        50);

    /// <summary>
    /// Reports splits printing into general, document and label print entries, plus a reprint
    /// entry. Each has its own SortOrder from 30 to 60.
    /// </summary>
    public static readonly Permission ReportsView = new(
        "reports.view",
        PermissionAreaCode.Reports,
        "Consultar relatórios",
        "Permite consultar relatórios.",
        "view",
        10);

    public static readonly Permission ReportsExport = new(
        "reports.export",
        PermissionAreaCode.Reports,
        "Exportar relatórios",
        "Permite exportar relatórios.",
        "export",
        20);

    public static readonly Permission ReportsPrint = new(
        "reports.print",
        PermissionAreaCode.Reports,
        "Imprimir relatórios",
        "Permite imprimir relatórios.",
        "print",
        30);

    public static readonly Permission ReportsDocumentsPrint = new(
        "reports.documents.print",
        PermissionAreaCode.Reports,
        "Imprimir documentos",
        "Permite imprimir documentos.",
        "print",
        40);

    public static readonly Permission ReportsLabelsPrint = new(
        "reports.labels.print",
        PermissionAreaCode.Reports,
        "Imprimir etiquetas",
        "Permite imprimir etiquetas.",
        "print",
        50);

    /// <summary>
    /// "reprint" is a distinct Action from the "print" used on the previous entry. A check on print
    /// does not cover reprinting unless the caller tests both codes.
    /// </summary>
    public static readonly Permission ReportsLabelsReprint = new(
        "reports.labels.reprint",
        PermissionAreaCode.Reports,
        "Reimprimir etiquetas",
        "Permite reimprimir etiquetas.",
        "reprint",
        60);

    public static readonly Permission ReportsTemplatesManage = new(
        "reports.templates.manage",
        PermissionAreaCode.Reports,
        "Gerir modelos de impressão",
        "Permite gerir modelos de impressão.",
        "manage",
        70);

    /// <summary>
    /// Integrations ends the catalogue. Its entries are also the last five items of _all, so List()
    /// returns them at the very end.
    /// </summary>
    public static readonly Permission IntegrationsView = new(
        "integrations.view",
        PermissionAreaCode.Integrations,
        "Consultar integrações",
        "Permite consultar integrações configuradas.",
        "view",
        10);

    public static readonly Permission IntegrationsManage = new(
        "integrations.manage",
        PermissionAreaCode.Integrations,
        "Configurar integrações",
        "Permite configurar integrações.",
        "manage",
        20);

    /// <summary>
    /// IntegrationsJalmeRelManage is one of three manage entries in this area. FromCode reaches it
    /// only through its exact lower-case code "integrations.jalmerel.manage".
    /// </summary>
    public static readonly Permission IntegrationsJalmeRelManage = new(
        "integrations.jalmerel.manage",
        PermissionAreaCode.Integrations,
        "Gerir integração Coelho & Cortesão",
        "Permite gerir a integração Coelho & Cortesão.",
        "manage",
        30);

    public static readonly Permission IntegrationsApiManage = new(
        "integrations.api.manage",
        PermissionAreaCode.Integrations,
        "Gerir configuração da API",
        "Permite gerir configuração de API e integrações técnicas.",
        "manage",
        40);

    /// <summary>
    /// "retry" is used only by this entry, and SortOrder 50 makes it the last Integrations entry
    /// that List(PermissionAreaCode.Integrations) returns.
    /// </summary>
    public static readonly Permission IntegrationsSyncRetry = new(
        "integrations.sync.retry",
        PermissionAreaCode.Integrations,
        "Reprocessar sincronizações",
        "Permite reprocessar sincronizações e operações de integração falhadas.",
        "retry",
        50);

    /// <summary>
    /// C# runs static field initializers in textual order, so this list must stay below the
    /// permission fields. If it were moved above them, it would capture nulls, List would return
    /// null items and FromCode would throw a NullReferenceException when it reached one. A new
    /// permission must also be added here, or neither List nor FromCode will see it. Items are
    /// grouped by area, and each group is already in ascending SortOrder.
    /// </summary>
    private static readonly List<Permission> _all =
    [
        //Autenticação e acesso
        AccessBackoffice,
        AccessTerminalTouch,
        AccessTerminalHandheld,
        AccessPrintServer,
        AccessApi,

        //Segurança
        SecurityUsersView,
        SecurityUsersManage,
        SecurityRolesView,
        SecurityRolesManage,
        SecuritySessionsRevoke,

        //Sistema
        SystemSettingsView,
        SystemSettingsManage,
        SystemTerminalsView,
        SystemTerminalsManage,
        SystemTerminalTemplatesManage,
        SystemPrintersManage,
        SystemCacheClear,
        SystemUpdatesCheck,
        SystemDiagnosticsView,

        //Configuração base
        ConfigurationCompanyView,
        ConfigurationCompanyManage,
        ConfigurationSeriesManage,
        ConfigurationLocationsView,
        ConfigurationLocationsManage,
        ConfigurationUomsView,
        ConfigurationUomsManage,
        ConfigurationEggClassesManage,

        //Recolhas
        CollectionGuidesView,
        CollectionGuidesCreate,
        CollectionGuidesUpdate,
        CollectionGuidesConfirm,
        CollectionGuidesCancel,
        CollectionDriversView,
        CollectionDriversManage,
        CollectionVehiclesView,
        CollectionVehiclesManage,

        //Vendas
        SalesCustomersView,
        SalesCustomersManage,
        SalesOrdersView,
        SalesOrdersCreate,
        SalesOrdersUpdate,
        SalesOrdersConfirm,
        SalesOrdersCancel,

        //Compras
        PurchasingSuppliersView,
        PurchasingSuppliersManage,
        PurchasingRequestsView,
        PurchasingRequestsCreate,
        PurchasingRequestsUpdate,
        PurchasingRequestsConfirm,
        PurchasingRequestsCancel,

        //Stocks
        StocksProductsView,
        StocksProductsManage,
        StocksView,
        StocksMovementsCreate,
        StocksAdjustmentsCreate,
        StocksInitialCreate,
        StocksLotsView,
        StocksLotsManage,
        StocksReceivingView,
        StocksReceivingCreate,
        StocksReceivingUpdate,
        StocksReceivingConfirm,
        StocksReceivingCancel,
        StocksReceivingLabelsPrint,
        StocksInventoryManage,

        //Produção
        ProductionRunsView,
        ProductionRunsCreate,
        ProductionRunsUpdate,
        ProductionRunsStart,
        ProductionRunsConfirm,
        ProductionRunsClose,
        ProductionRunsCancel,
        ProductionReplenishmentView,
        ProductionReplenishmentExecute,
        ProductionLotsView,
        ProductionLotsManage,
        ProductionEggGradersView,
        ProductionEggGradersManage,
        ProductionEggGradersConfigure,
        ProductionPackagingView,
        ProductionPackagingManage,

        //Expedição
        ShippingCarriersView,
        ShippingCarriersManage,
        ShippingShipmentsView,
        ShippingShipmentsCreate,
        ShippingShipmentsUpdate,
        ShippingShipmentsPrepare,
        ShippingShipmentsConfirm,
        ShippingShipmentsCancel,
        ShippingDocumentsPrint,

        //Rastreabilidade
        TraceabilityView,
        TraceabilityLotsView,
        TraceabilityDocumentsView,
        TraceabilityProductionView,
        TraceabilityExport,

        //Relatórios e impressão
        ReportsView,
        ReportsExport,
        ReportsPrint,
        ReportsDocumentsPrint,
        ReportsLabelsPrint,
        ReportsLabelsReprint,
        ReportsTemplatesManage,

        //Integrações
        IntegrationsView,
        IntegrationsManage,
        IntegrationsJalmeRelManage,
        IntegrationsApiManage,
        IntegrationsSyncRetry,
    ];

    /// <summary>
    /// Code is the string FromCode matches with ordinary case-sensitive string equality. Every
    /// entry here has a distinct code, so each code maps to exactly one instance.
    /// </summary>
    public string Code { get; }
    /// <summary>
    /// List(areaCode) filters on this enum value, and Area resolves its object from it.
    /// </summary>
    public PermissionAreaCode AreaCode { get; }
    /// <summary>
    /// Name and Description are display text. No lookup in this type reads them, although they take
    /// part in record equality.
    /// </summary>
    public string Name { get; }
    public string Description { get; }
    /// <summary>
    /// Action is a verb label shared across many entries, such as "view" or "manage". It names the
    /// kind of operation, not the permission, and it is not always the last segment of Code.
    /// </summary>
    public string Action { get; }
    /// <summary>
    /// SortOrder ranks entries within one area only, in steps of 10 starting at 10. List(areaCode)
    /// orders by it.
    /// </summary>
    public int SortOrder { get; }
    /// <summary>
    /// Area is recomputed on every read through PermissionArea.FromCode and is not cached. It
    /// depends entirely on that method handling each PermissionAreaCode used above.
    /// </summary>
    public PermissionArea Area => PermissionArea.FromCode(AreaCode);

    /// <summary>
    /// The constructor stores its arguments as given, without validation. Unique codes, non-null
    /// strings and sensible SortOrder values depend only on the literal arguments in the static
    /// fields above.
    /// </summary>
    private Permission(
        string code,
        PermissionAreaCode areaCode,
        string name,
        string description,
        string action,
        int sortOrder
    ) {
        Code = code;
        AreaCode = areaCode;
        Name = name;
        Description = description;
        Action = action;
        SortOrder = sortOrder;
    }

    /// <summary>
    /// List() returns the same list object on every call, in the order of _all. That order is area
    /// by area as declared, and ascending SortOrder within each area, because of how the list is
    /// written rather than because of any sorting.
    /// </summary>
    public static List<Permission> List() => _all;

    /// <summary>
    /// Filtering by AreaCode, then applying OrderBy, which is stable, yields a new list on each
    /// call. For example, PermissionAreaCode.Access gives AccessBackoffice, AccessTerminalTouch,
    /// AccessTerminalHandheld, AccessPrintServer and AccessApi, with SortOrder 10 to 50. An area
    /// value with no entries gives an empty list, not an exception.
    /// </summary>
    public static List<Permission> List(PermissionAreaCode areaCode) =>
        List()
            .Where(x => x.AreaCode == areaCode)
            .OrderBy(x => x.SortOrder)
            .ToList();

    /// <summary>
    /// FromCode scans the list linearly and returns the first entry whose Code equals the argument
    /// exactly. For example, "sales.orders.view" returns SalesOrdersView, but "Sales.Orders.View"
    /// finds nothing. When nothing matches, the ?? throws ArgumentException with the message
    /// "Invalid code: " followed by the argument. A null argument never matches any non-null code,
    /// so it throws in the same way.
    /// </summary>
    public static Permission FromCode(string code) =>
        List().FirstOrDefault(x => x.Code == code)
        ?? throw new ArgumentException($"Invalid code: {code}");
}
