namespace SuperMap.Data
{
	/// <summary>
	/// The store behind a point collection: a managed list, or the points of a part of a native
	/// geometry. Point2Ds and its kin forward every member to it.
	/// </summary>
	internal interface IPoints<T>
	{
		int Count { get; }

		T this[int index] { get; set; }

		bool IsDisposed { get; }

		int Add(T point);

		int AddRange(T[] points);

		bool Remove(int index);

		int RemoveRange(int index, int count);

		bool Insert(int index, T point);

		int InsertRange(int index, T[] points);

		void Clear();

		T[] ToArray();

		void ClearHandle();

		void ChangeIndex(int newIndex);
	}
}
