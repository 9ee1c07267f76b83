/*
 * Holds two parallel enums for the 50 states, with no district or territory. States uses full
 * names and tags each member with its two-letter postal code through ShortDescription.
 * StatesAbbrev lists the same codes in the same order, so both enums have values 0 through 49 and
 * the same number means the same state in each. For example, States.California and StatesAbbrev.CA
 * are both 4, and Wyoming and WY are both 49. Converting one enum to the other through the integer
 * value therefore gives the matching state.
 */
using west.util;

namespace west.geopoli.us
{
  /// <summary>
  /// Internal, unlike the public StatesAbbrev, so only StatesAbbrev can appear in public
  /// signatures.
  /// </summary>
  enum States
  {
    [ShortDescription("AL")]
    Alabama,
    [ShortDescription("AK")]
    Alaska,
    [ShortDescription("AZ")]
    Arizona,
    [ShortDescription("AR")]
    Arkansas,
    [ShortDescription("CA")]
    California,
    [ShortDescription("CO")]
    Colorado,
    [ShortDescription("CT")]
    Connecticut,
    [ShortDescription("DE")]
    Delaware,
    [ShortDescription("FL")]
    Florida,
    [ShortDescription("GA")]
    Georgia,
    [ShortDescription("HI")]
    Hawaii,
    [ShortDescription("ID")]
    Idaho,
    [ShortDescription("IL")]
    Illinois,
    [ShortDescription("IN")]
    Indiana,
    [ShortDescription("IA")]
    Iowa,
    [ShortDescription("KS")]
    Kansas,
    [ShortDescription("KY")]
    Kentucky,
    [ShortDescription("LA")]
    Louisiana,
    [ShortDescription("ME")]
    Maine,
    [ShortDescription("MD")]
    Maryland,
    [ShortDescription("MA")]
    Massachusetts,
    [ShortDescription("MI")]
    Michigan,
    [ShortDescription("MN")]
    Minnesota,
    [ShortDescription("MS")]
    Mississippi,
    [ShortDescription("MO")]
    Missouri,
    [ShortDescription("MT")]
    Montana,
    [ShortDescription("NE")]
    Nebraska,
    [ShortDescription("NV")]
    Nevada,
    /// <summary>
    /// Multi-word states use underscores in the identifier and add a Description with the spaced
    /// name. Single-word states carry only ShortDescription.
    /// </summary>
    [ShortDescription("NH")]
    [System.ComponentModel.Description("New Hampshire")]
    New_Hampshire,
    [ShortDescription("NJ")]
    [System.ComponentModel.Description("New Jersey")]
    New_Jersey,
    [ShortDescription("NM")]
    [System.ComponentModel.Description("New Mexico")]
    New_Mexico,
    [ShortDescription("NY")]
    [System.ComponentModel.Description("New York")]
    New_York,
    [ShortDescription("NC")]
    [System.ComponentModel.Description("North Carolina")]
    North_Carolina,
    [ShortDescription("ND")]
    [System.ComponentModel.Description("North Dakota")]
    North_Dakota,
    [ShortDescription("OH")]
    Ohio,
    [ShortDescription("OK")]
    Oklahoma,
    [ShortDescription("OR")]
    Oregon,
    [ShortDescription("PA")]
    Pennsylvania,
    [ShortDescription("RI")]
    [System.ComponentModel.Description("Rhode Island")]
    Rhode_Island,
    [ShortDescription("SC")]
    [System.ComponentModel.Description("South Carolina")]
    South_Carolina,
    [ShortDescription("SD")]
    [System.ComponentModel.Description("South Dakota")]
    South_Dakota,
    [ShortDescription("TN")]
    Tennessee,
    [ShortDescription("TX")]
    Texas,
    [ShortDescription("UT")]
    Utah,
    [ShortDescription("VT")]
    Vermont,
    [ShortDescription("VA")]
    Virginia,
    [ShortDescription("WA")]
    Washington,
    [ShortDescription("WV")]
    [System.ComponentModel.Description("West Virginia")]
    West_Virginia,
    [ShortDescription("WI")]
    Wisconsin,
    [ShortDescription("WY")]
    Wyoming
  }

  /// <summary>
  /// Keep this order in step with States. Adding, removing or reordering a member in only one of
  /// the two enums breaks the value-for-value pairing between them.
  /// </summary>
  public enum StatesAbbrev
  {
    AL,
    AK,
    AZ,
    AR,
    CA,
    CO,
    CT,
    DE,
    FL,
    GA,
    HI,
    ID,
    IL,
    IN,
    IA,
    KS,
    KY,
    LA,
    ME,
    MD,
    MA,
    MI,
    MN,
    MS,
    MO,
    MT,
    NE,
    NV,
    NH,
    NJ,
    NM,
    NY,
    NC,
    ND,
    OH,
    OK,
    OR,
    PA,
    RI,
    SC,
    SD,
    TN,
    TX,
    UT,
    VT,
    VA,
    WA,
    WV,
    WI,
    WY
  }
}
