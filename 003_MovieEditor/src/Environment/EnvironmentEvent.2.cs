/*
 * Lists environment event IDs (add effect, remove effect, refresh data) and a view interface that
 * refreshes or receives updates.
 */
using System;

namespace MovieEditor.Environment
{
    public enum EnvironmentEventEventId
    {
        AddEnvEffect,
        RemoveEnvEffect,        

        ReFreshData,
    }
    /// <summary>
    /// 表现用物件属性界面接口
    /// </summary>
    public interface IEnvironmentView
    {
        void ReFreshView();
        void UpdateView(Object pSender, EnvironmentEventArg e);
    }
}
