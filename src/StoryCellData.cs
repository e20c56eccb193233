/*
 * Plain data record for one reusable list cell: its index, story number, story info and a
 * last-cell flag.
 */
using UnityEngine;

public class StoryCellData : IReuseCellData {
	
    public int m_Index;
	public int Index{
		get{
			return this.m_Index;
		}
		set{
			this.m_Index = value;
		}
	}

	public int m_nStoryIndex;
	public DefineStruct.StoryInfo m_StoryInfo;
	public bool LastCellFlag;
}
