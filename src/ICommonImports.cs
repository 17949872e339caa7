/*
 * Declares plain data shared by the other import interfaces: two colour structs with one byte per
 * channel, an item stack record, and int-backed enums whose declaration order fixes the int each
 * name carries. Nothing here calls the host. CommandSender.GetLocale shows how these enums are
 * read, by casting the host's int straight to Locale.
 */
using System;

namespace PluginWorld.wit.Imports.pumpkin.plugin.v0_1_0
{
  /// <summary>
  /// A container only. Each member is a nested struct or enum.
  /// </summary>
  public interface ICommonImports
  {
    
    /// <summary>
    /// Each channel is a byte, so components run from 0 to 255. For example, (255, 128, 0) keeps
    /// exactly those values.
    /// </summary>
    public struct RgbColor
    {
      public byte r;
      public byte g;
      public byte b;

      public RgbColor(byte r, byte g, byte b)
      {
        this.r = r;
        this.g = g;
        this.b = b;
      }
    }
    
    /// <summary>
    /// Alpha is the first field and the first constructor parameter, ahead of r, g and b. Since all
    /// four are bytes, passing them in another order compiles but gives a different colour.
    /// </summary>
    public struct ArgbColor
    {
      public byte a;
      public byte r;
      public byte g;
      public byte b;

      public ArgbColor(byte a, byte r, byte g, byte b)
      {
        this.a = a;
        this.r = r;
        this.g = g;
        this.b = b;
      }
    }
    
    
    /// <summary>
    /// Type of mouse/inventory click
    /// </summary>
    public enum ClickType:int
    {
      /// <summary>
      /// LEFT is 0 and UNKNOWN is 9. The int a value carries is its position in this list.
      /// </summary>
      LEFT,
      RIGHT,
      SHIFT_LEFT,
      SHIFT_RIGHT,
      MIDDLE,
      DROP,
      CONTROL_DROP,
      DOUBLE_CLICK,
      NUMBER_KEY,
      UNKNOWN,
    }
    
    
    /// <summary>
    /// Entity pose state
    /// </summary>
    public enum EntityPose:int
    {
      /// <summary>
      /// STANDING is 0, counting up to INHALING at 17.
      /// </summary>
      STANDING,
      FALL_FLYING,
      SLEEPING,
      SWIMMING,
      SPIN_ATTACK,
      CROUCHING,
      LONG_JUMPING,
      DYING,
      CROAKING,
      USING_TONGUE,
      SITTING,
      ROARING,
      SNIFFING,
      EMERGING,
      DIGGING,
      SLIDING,
      SHOOTING,
      INHALING,
    }
    
    
    /// <summary>
    /// Game mode for players
    /// </summary>
    public enum GameMode:int
    {
      /// <summary>
      /// A separate type from ICommandImports.Gamemode, with the same four names at the same ints 0
      /// to 3.
      /// </summary>
      SURVIVAL,
      CREATIVE,
      ADVENTURE,
      SPECTATOR,
    }
    
    
    /// <summary>
    /// Hand used for interactions
    /// </summary>
    public enum Hand:int
    {
      /// <summary>
      /// LEFT is 0 and RIGHT is 1.
      /// </summary>
      LEFT,
      RIGHT,
    }
    
    
    /// <summary>
    /// count is a byte, so a stack holds 0 to 255. A larger int must be cast and wraps when
    /// unchecked, so 300 becomes 44.
    /// </summary>
    public struct ItemStack
    {
      /// <summary>
      /// Kept as given. Nothing here checks the key's format or that it is non-null.
      /// </summary>
      public string registryKey;
      public byte count;

      public ItemStack(string registryKey, byte count)
      {
        this.registryKey = registryKey;
        this.count = count;
      }
    }
    
    
    /// <summary>
    /// Member order is the mapping GetLocale uses when it casts an int. Inserting a locale shifts
    /// every later value.
    /// </summary>
    public enum Locale:int
    {
      AF_ZA,
      AR_SA,
      AST_ES,
      AZ_AZ,
      BA_RU,
      BAR,
      BE_BY,
      BG_BG,
      BR_FR,
      BRB,
      BS_BA,
      CA_ES,
      CS_CZ,
      CY_GB,
      DA_DK,
      DE_AT,
      DE_CH,
      DE_DE,
      EL_GR,
      EN_AU,
      EN_CA,
      EN_GB,
      EN_NZ,
      EN_PT,
      EN_UD,
      EN_US,
      ENP,
      ENWS,
      EO_UY,
      ES_AR,
      ES_CL,
      ES_EC,
      ES_ES,
      ES_MX,
      ES_UY,
      ES_VE,
      ESAN,
      ET_EE,
      EU_ES,
      FA_IR,
      FI_FI,
      FIL_PH,
      FO_FO,
      FR_CA,
      FR_FR,
      FRA_DE,
      FUR_IT,
      FY_NL,
      GA_IE,
      GD_GB,
      GL_ES,
      HAW_US,
      HE_IL,
      HI_IN,
      HR_HR,
      HU_HU,
      HY_AM,
      ID_ID,
      IG_NG,
      IO_EN,
      IS_IS,
      ISV,
      IT_IT,
      JA_JP,
      JBO_EN,
      KA_GE,
      KK_KZ,
      KN_IN,
      KO_KR,
      KSH,
      KW_GB,
      LA_LA,
      LB_LU,
      LI_LI,
      LMO,
      LO_LA,
      LOL_US,
      LT_LT,
      LV_LV,
      LZH,
      MK_MK,
      MN_MN,
      MS_MY,
      MT_MT,
      NAH,
      NDS_DE,
      NL_BE,
      NL_NL,
      NN_NO,
      NO_NO,
      OC_FR,
      OVD,
      PL_PL,
      PT_BR,
      PT_PT,
      QYA_AA,
      RO_RO,
      RPR,
      RU_RU,
      RY_UA,
      SAH_SAH,
      SE_NO,
      SK_SK,
      SL_SI,
      SO_SO,
      SQ_AL,
      SR_CS,
      SR_SP,
      SV_SE,
      SXU,
      SZL,
      TA_IN,
      TH_TH,
      TL_PH,
      TLH_AA,
      TOK,
      TR_TR,
      TT_RU,
      UK_UA,
      VAL_ES,
      VEC_IT,
      VI_VN,
      YI_DE,
      YO_NG,
      ZH_CN,
      ZH_HK,
      ZH_TW,
      /// <summary>
      /// Last member, at 127.
      /// </summary>
      ZLM_ARAB,
    }
    
    
    public enum NamedColor:int
    {
      /// <summary>
      /// BLACK is 0, counting up to WHITE at 15.
      /// </summary>
      BLACK,
      DARK_BLUE,
      DARK_GREEN,
      DARK_AQUA,
      DARK_RED,
      DARK_PURPLE,
      GOLD,
      GRAY,
      DARK_GRAY,
      BLUE,
      GREEN,
      AQUA,
      RED,
      LIGHT_PURPLE,
      YELLOW,
      WHITE,
    }
  }
}
