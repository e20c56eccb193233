/*
 * Groups list cells by view type and asks all cells of a type to refresh by sending CellUpdate.
 */
using System.Collections.Generic;
using UnityEngine;

// 리스트 화면(탭)마다의 셀. UpgradeAllCell은 그 셀들에게 CellUpdate를 보낸다.
public class ListManager
{
    private static ListManager pInstance;
    private readonly Dictionary<DefineEnum.ListViewType, List<MonoBehaviour>> m_vCellList = new Dictionary<DefineEnum.ListViewType, List<MonoBehaviour>>();

    public static ListManager GetInstance()
    {
        if (pInstance == null)
        {
            pInstance = new ListManager();
        }
        return pInstance;
    }

    public void AddCell(DefineEnum.ListViewType eType, MonoBehaviour cell)
    {
        if (!m_vCellList.ContainsKey(eType))
        {
            m_vCellList[eType] = new List<MonoBehaviour>();
        }
        m_vCellList[eType].Add(cell);
    }

    public void UpgradeAllCell(DefineEnum.ListViewType eType)
    {
        List<MonoBehaviour> cells;
        if (!m_vCellList.TryGetValue(eType, out cells))
            return;

        // Destroyed cells compare equal to null in Unity and are pruned before sending.
        cells.RemoveAll(cell => cell == null);
        foreach (MonoBehaviour cell in cells.ToArray())
        {
            // With default options, SendMessage logs an error if no component on the object has
            // CellUpdate.
            cell.gameObject.SendMessage("CellUpdate");
        }
    }
}
