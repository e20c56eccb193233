/// <summary>
/// Contract with a settable integer Index, the same shape as CellData but a separate type, so
/// implementing one does not satisfy the other.
/// </summary>
public interface IReuseCellData {
    int Index {
        get;
        set;
    }

}
