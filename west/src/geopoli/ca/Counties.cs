/*
 * Lists the California counties in alphabetical order, 58 members with implicit values 0 through
 * 57. Each value depends on its position, so inserting, removing or reordering a member shifts
 * every value after it. For example, Kings is 15 because fifteen counties come before it. The enum
 * has no access modifier, so it is internal to its assembly.
 */
using System.Linq;
using west.util;

namespace west.geopoli.ca
{
  /// <summary>
  /// All of these counties have boundaries
  /// </summary>
  enum Counties
  {
    /// <summary>
    /// Counties from 'Alameda' - 'Kern'
    /// </summary>
    Alameda,
    Alpine,
    Amador,
    Butte,
    Calaveras,
    Colusa,
    /// <summary>
    /// An identifier cannot hold a space, so multi-word counties carry their spaced name in a
    /// Description attribute. Single-word counties carry none.
    /// </summary>
    [System.ComponentModel.Description("Contra Costa")]
    ContraCosta,
    [System.ComponentModel.Description("Del Norte")]
    DelNorte,
    [System.ComponentModel.Description("El Dorado")]
    ElDorado,
    Fresno,
    Glenn,
    Humboldt,
    Imperial,
    Inyo,
    Kern,

    /// <summary>
    /// Counties from 'Kings' - 'Mono'
    /// </summary>
    Kings,
    Lake,
    Lassen,
    [System.ComponentModel.Description("Los Angeles")]
    LosAngeles,
    Madera,
    Marin,
    Mariposa,
    Mendocino,
    Merced,
    Modoc,
    Mono,

    /// <summary>
    /// Counties from 'Monterey to 'Santa Barbara'
    /// </summary>
    Monterey,
    Napa,
    Nevada,
    Orange,
    Placer,
    Plumas,
    Riverside,
    Sacramento,
    [System.ComponentModel.Description("San Benito")]
    SanBenito,
    [System.ComponentModel.Description("San Bernardino")]
    SanBernardino,
    [System.ComponentModel.Description("San Diego")]
    SanDiego,
    [System.ComponentModel.Description("San Francisco")]
    SanFrancisco,
    [System.ComponentModel.Description("San Joaquin")]
    SanJoaquin,
    [System.ComponentModel.Description("San Luis Obispo")]
    SanLuisObispo,
    [System.ComponentModel.Description("San Mateo")]
    SanMateo,
    [System.ComponentModel.Description("Santa Barbara")]
    SantaBarbara,

    /// <summary>
    /// Counties from 'Santa Clara' - 'Yuba'
    /// </summary>
    [System.ComponentModel.Description("Santa Clara")]
    SantaClara,
    [System.ComponentModel.Description("Santa Cruz")]
    SantaCruz,
    Shasta,
    Sierra,
    Siskiyou,
    Solano,
    Sonoma,
    Stanislaus,
    Sutter,
    Tehama,
    Trinity,
    Tulare,
    Tuolumne,
    Ventura,
    Yolo,
    /// <summary>
    /// Yuba is last, at value 57. The trailing comma lets a member be appended without editing this
    /// line.
    /// </summary>
    Yuba,
  }
}
