/*
 * Builds the display control for a data comparison by creating, through reflection, the type named
 * in its "DesDisplayControlType" variable. It falls back to a grid display when that type is
 * missing, unknown or not a display control.
 */
using System;

namespace ZENROVIA.Audit.DataCompare.DataDisplay
{
  public static class ControlFactory
  {
    public static CtrlBaseDataDisplay CreateDesDisplayControl(DataCompareObject dataCompare)
    {
        CtrlBaseDataDisplay result = new CtrlGridDataDisplay();
      result.Data = dataCompare;
      // A null comparison yields a fresh grid display whose Data is not set.
      if (dataCompare == null) return new CtrlGridDataDisplay();
      try
      {
        CtrlBaseDataDisplay created = dataCompare.GetType().Assembly.CreateInstance(dataCompare.Data.Variable["DesDisplayControlType"]) as CtrlBaseDataDisplay;
        if (created == null) return result;
        created.Data = dataCompare;
        return created;
      }
      catch (Exception ex)//查找设置在XML中的类型出现错误，使用一个基类
      {
        return result;
      }
    }
  }
}
