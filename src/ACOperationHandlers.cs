/*
 * Saves and opens data-compare sessions through the personal-space open/save dialog, and gets
 * compare templates from the budget service. Save writes the object's Data as XML, with its
 * schema, into the Content string of a new PersonFile. It labels the file with the budget year,
 * the department name and a ledger name looked up from the budget service. It returns true only
 * when the user confirms the dialog. Open reads the chosen file's Content back into a new
 * DataCompareObject. Both dialogs start at Space.RootFolder.
 */
using System.IO;
using ZENROVIA.Audit.Budget.Contracts;
using ZENROVIA.Audit.Utils.Common.PersonSpace;
using ZENROVIA.Plover.Forms.MessageBox;
using ZENROVIA.Plover.Protocol;

namespace ZENROVIA.Audit.DataCompare
{
  internal class ACOperationHandlers: IOperations
  {
    #region IOperations 成员

    public bool Save(DataCompareObject dataCompareObject)
    {
      if (dataCompareObject == null) return false;
          // The third part is the first row's "会计电子账簿名称" value from the table the budget service
          // returns. The lookup is keyed by year, the department value held under the control's
          // key, and the account value.
          string[] strID = new string[]{dataCompareObject.Data.Variable["AccountBudget.BudgetYearValue"],
                                        dataCompareObject.Data.Variable["AccountBudget.AccountDepartName"]
                                       ,ServiceFactory.Instance.GetService<IBudgetCommonService>().GetBookMessageByNumber(dataCompareObject.Data.Variable["AccountBudget.BudgetYearValue"],dataCompareObject.Data.Variable[UIUserControl.CtrlAccountProject.AccountDepartValue],dataCompareObject.Data.Variable["AccountBudget.AccountValue"]).Rows[0]["会计电子账簿名称"].ToString()//iBudget接口提供当函数
                                        };
      FrmPersonalSpaceOpenOrSave fs = new FrmPersonalSpaceOpenOrSave(SpaceElementsType.DataCompare,strID);
      PersonFile pf = new PersonFile();
      pf.FileType = SpaceElementsType.DataCompare;
      fs.Folder = Space.RootFolder;

      fs.SelectedFile = pf;
      //打包为byte[]
        using (MemoryStream ms = new MemoryStream())
        {
            // The reader wraps the same stream that WriteXml fills.
            using (StreamReader sr = new StreamReader(ms))
            {
                // WriteSchema embeds the table structure, so ReadXml in Open can rebuild the
                // tables and column types from the text alone.
                dataCompareObject.Data.WriteXml(ms, System.Data.XmlWriteMode.WriteSchema);
                // Rewinding is needed because WriteXml leaves the position at the end, where
                // ReadToEnd would read nothing.
                ms.Position = 0;
                pf.Content = sr.ReadToEnd();
            }
        }

      fs.IsSave = true;
      // Only the dialog call is guarded. Any exception from it yields false, and the finally block
      // disposes the form on every path, including the early OK return.
      try
      {
          if (fs.ShowDialog() == System.Windows.Forms.DialogResult.OK) return true;
      }
      catch 
      { 
        return false; 
      }
      finally
      {
        fs.Dispose();
      }
      return false;
    }

    public DataCompareObject Open()
    {
      DataCompareObject result = new DataCompareObject();
      using (FrmPersonalSpaceOpenOrSave fs = new FrmPersonalSpaceOpenOrSave(SpaceElementsType.DataCompare))
      {
        fs.Folder = Space.RootFolder;
        // Cancelling returns null, as does unreadable content below, which the user is told of.
        if (!(fs.ShowDialog() == System.Windows.Forms.DialogResult.OK)) return null;
        // Content that ReadXml cannot parse is reported with the exception message, and null is
        // returned.
        try
        {
          StringReader strreader = new StringReader(fs.SelectedFile.Content);
          result.Data.ReadXml(strreader);
          return result;
        }
        catch (System.Exception ex)
        {
          SysMessageBox.ShowError(string.Format("打开数据比较文件失败，详细信息为：{0}", ex.Message));
          return null; 
        }
      }
    }

    public string GetTemplate(string compareType)
    {
      // The compare type is passed straight to the budget service on each call, with no local
      // caching.
      return ServiceFactory.Instance.GetService<IBudgetCommonService>().GetDataCompareTemplate(compareType);
    }

    #endregion
  }
}
