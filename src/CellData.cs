/// <summary>
/// Contract for data that carries a settable integer Index, read and written through the property.
/// </summary>
public interface CellData {
    int Index {
        get;
        set;
    }

}
