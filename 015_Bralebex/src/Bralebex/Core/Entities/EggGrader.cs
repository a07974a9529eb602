using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using PolyType;

namespace Bralebex.Core.Entities
{
    /// <summary>
    /// Eggteilersteuerung-Konfiguration
    /// </summary>
    [GenerateShape]
    public partial class EggGrader : BaseDbEntity
    {
        /// <summary>
        /// Eggteilersteuerung-Code
        /// </summary>
        public string Code { get; set; } = null!;

        /// <summary>
        /// Eggteilersteuerung-Name
        /// </summary>
        public string Name { get; set; } = null!;

        /// <summary>
        /// Maschinennummer (BE-Nummer für REST-API-Abfragen)
        /// </summary>
        public ulong MachineNumber { get; set; }

        /// <summary>
        /// Eingangsordner für automatische Datenquelle
        /// </summary>
        public string ImportPath { get; set; } = null!;

        /// <summary>
        /// Ausgangsordner für automatische Datenquelle
        /// </summary>
        public string ExportPath { get; set; } = null!;

        /// <summary>
        /// Zeigt an ob Eggteilersteuerung einen Sammelbehälter(Akkumulator) hat
        /// </summary>
        public bool HasAccumulator { get; set; } = false;

        /// <summary>
        /// Anzahl Straßen
        /// </summary>
        public int NumTracks { get; set; } = 1;

        /// <summary>
        /// Anzahl Sorteurbahnen
        /// </summary>
        public int NumEggGraderLanes { get; set; } = 20;

        /// <summary>
        /// Anzahl manuelle Bahnen
        /// </summary>
        public int NumManualLanes { get; set; } = 0;

        /// <summary>
        /// Zuordnung Zonen-Bahn in Kommagetrennter Liste
        /// </summary>
        public string ZoneLaneMappingStr { get; set; } = null!;

        /// <summary>
        /// Eggteilersteuerung-Typ
        /// </summary>
        public Guid? EggGraderTypeId { get; set; }

        /// <summary>
        /// Standort für die Eggteilersteuerung Packstelle
        /// </summary>
        public Guid? PackingCenterLocationId { get; set; }

        /// <summary>
        /// Zeigt den Eggteilersteuerung-Typ
        /// </summary>
        public EggGraderType? EggGraderType { get; set; }

        /// <summary>
        /// Zeigt den Standort der Eggteilersteuerung Packstelle
        /// </summary>
        public Location? PackingCenterLocation { get; set; }

        /// <summary>
        /// Standorte im Eggteilersteuerung
        /// </summary>
        public List<Location>? VirtualLocations { get; set; } = [];

        /// <summary>
        /// Legehäuser im Eggteilersteuerung
        /// </summary>
        public List<EggGraderLayingHouse>? LayingHouses { get; set; } = [];

        /// <summary>
        /// Anlagen im Eggteilersteuerungsprozess
        /// </summary>
        public List<EggGraderEquipment>? EggGraderEquipments { get; set; } = [];

        /// <summary>
        /// Eggteilersteuerung-Produkte
        /// </summary>
        public List<EggGraderProduct>? EggGraderProducts { get; set; } = [];

        /// <summary>
        /// Eggteilersteuerung-Produktmappings
        /// </summary>
        public List<EggGraderProductMapping>? EggGraderProductMappings { get; set; } = [];

        /// <summary>
        /// Alias für NumTracks für MQTT-Integration
        /// </summary>
        [JsonIgnore]
        public int NumZones => NumTracks;

        /// <summary>
        /// Alias für NumEggGraderLanes für MQTT-Integration
        /// </summary>
        [JsonIgnore]
        public int NumLanes => NumEggGraderLanes;

        /// <summary>
        /// Alias für HasManualLanes-Feld für MQTT-Integration
        /// </summary>
        [JsonIgnore]
        public bool HasManualLanes => NumManualLanes > 0;

    }
}
