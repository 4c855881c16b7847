/// <summary> An icon of the bag or warehouse. </summary>
public interface IWarehouseIcon
{
	bool IsEmpty { get; }
}
