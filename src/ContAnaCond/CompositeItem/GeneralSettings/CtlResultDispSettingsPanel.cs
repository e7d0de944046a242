using System;
using System.Windows.Forms;
using Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting;
using Brasanor.Selrazo.Tims.Dtp.MenuToolBar.Tool.ToolGeneralSettings;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component;
using Brasanor.Selrazo.Tims.SysCond.MultiLanguage.Component.CondForm;
using System.Drawing.Imaging;


namespace Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings
{
  /// <summary>
  /// 解析結果の表示設定パネル
  /// </summary>
  public partial class CtlResultDispSettingsPanel : CondPanelBase
  {
    #region Feilds

    /// <summary> 一般設定画面 </summary>
    private FrmGeneralSettings moFrm;

    #endregion
    #region Constructor

    /// <summary>
    /// Default constructor
    /// </summary>
    public CtlResultDispSettingsPanel()
    {
      InitializeComponent();
    }
    #endregion
    #region Functions

    /// <summary>
    /// データを適用します。
    /// </summary>
    public override void ApplyData()
    {
      //Nothing to do

    }

    /// <summary>
    /// 解析結果の表示設定情報から表示する
    /// </summary>
    /// <param name="obj">解析結果の表示設定情報</param>
    public void InitData(Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting.AnaResultDispInfo obj)
    {
      // Only the colour used for failed results is read from obj.
      ctlNG.InitData(obj.CheckDispNgColor);
    }

    /// <summary>
    /// 初期設定
    /// </summary>
    /// <param name="obj">解析結果の表示設定情報</param>
    /// <param name="oFrm">一般設定画面</param>
    public void InitData(Brasanor.Selrazo.Tims.ContAna.ContAnaCond.CompositeItem.GeneralSettings.DisplaySetting.AnaResultDispInfo obj, FrmGeneralSettings oFrm)
    {
      //解析結果の表示設定情報から表示する
      InitData(obj);
      // Stored after the colour is loaded. The one-argument overload never sets it.
      moFrm = oFrm;
    }

    /// <summary>
    /// REDisplay前
    /// </summary>
    public override void BeforeREDisplay()
    {
      // The form is null unless the two-argument InitData has run. In that case the map id is left
      // as it was.
      if (moFrm != null)
      {
        // マップIDを設定する
        SetMapId();
      }
    }

    /// <summary>
    /// ロード
    /// </summary>
    /// <param name="sender">オブジェクト</param>
    /// <param name="e">イベント引数</param>
    private void CtlResultDispSettingsPanel_Load(object sender, EventArgs e)
    {
      // If Load runs before the form is given, the map id is only set at the next redisplay.
      if (moFrm != null)
      {
        // マップIDを設定する
        SetMapId();
      }
    }

    /// <summary>
    /// マップIDを設定する
    /// </summary>
    private void SetMapId()
    {
      // This panel's help map id is fixed. It is set on load and again before every redisplay, so
      // the form holds this panel's id whenever the panel is shown.
      moFrm.MapId = 1613130000;
    }

    #endregion

  }
}
