/*
 * Moves, resizes and restacks the currently selected shapes on the drawing panel. Each alignment
 * or distribution operation reads every item's ShapeExRenderSize to pick a reference edge, center
 * or spacing, then moves each item through TransMove with PointCalcultypes.RawPoint. After moving,
 * it calls CoreSelectedRectSizeRefresh on the selection and raises EventMoveChange through
 * ExtensionControl.InvokeEx at ContextIdle priority. The same-width and same-height operations
 * instead set Width or Height directly and raise the size-change event the same way. KeyOfStandard
 * and IsGroupStandard, shared with the rest of the control, choose which selected item or group
 * the edge alignments follow.
 */
using LibrarySolution;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static LibrarySolution.PointFunc;
using sydetro;
using System.Windows.Threading;
using System.Runtime.CompilerServices;
using System.Windows.Ink;

namespace GraphicDrawingPannelLibrary
{
    /// <summary>
    /// MainDraw.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MainDraw : UserControl
    {
        #region 정렬관련 함수들
        /// <summary>
        /// Snaps every selected shape in the given direction. It passes a zero point, so the new
        /// position comes from the Snap branch of the move logic rather than from an offset.
        /// Returns false and does nothing when the selection is empty. Otherwise it refreshes the
        /// selection rectangle and raises EventMoveChange directly, without deferral.
        /// </summary>
        public bool itemMoveSnap(LibrarySolution.PointFunc.SizeChangeTypes Type)
        {
            bool isDone = true;
            if (SelectedItem.Count != 0)
            {
                foreach (ShapeEx item in SelectedItem)
                    item.TransMove(new Point(0, 0), item.ShapeExRenderSize, PointCalcultypes.Snap, Type);

                CoreSelectedRectSizeRefresh(SelectedItem);

                EventMoveChange?.Invoke(SelectedItem);
            }
            else
                isDone = false;

            return isDone;
        }


        /// <summary>
        /// 좌표값에 대한 선택
        /// <br/>pt = SizeChangeTypes.LeftBottom 일때 회전 각도 반영안됨. <see cref="SizeChangeTypes"/></br>
        /// </summary>
        /// <param name="item">이 아이템을 인자로 사용하지 않는다면 null값 대입</param>
        /// <param name="pt"></param>
        /// <param name="Type"></param>
        /// <returns></returns>
        public Point MoveShapeCore(UIElement item, Point pt, Rect TotalSize, PointCalcultypes Type, ref bool isSuccess, SizeChangeTypes SizeDirect = SizeChangeTypes.Right)
        {
            // res stays at (0,0) unless a branch assigns it; a failed snap returns this default.
            Point res = new();
            // isSuccess is cleared only by a failed snap; every other branch reports success.
            isSuccess = true;
            switch (Type)
            {
                // RawPoint returns the caller's point unchanged as an absolute position.
                case PointCalcultypes.RawPoint:
                    res = pt;
                    break;
                // None measures pt back from the TotalSize origin. For example, TotalSize at
                // (100,50) and pt (30,20) give (70,30).
                case PointCalcultypes.None:
                    Point ts = new(TotalSize.X - pt.X, TotalSize.Y - pt.Y);
                    res = ts;
                    break;
                // Plus offsets the item's current Canvas position by pt, so item must be a placed
                // element here.
                case PointCalcultypes.Plus:
                    double x01 = Canvas.GetLeft(item) + pt.X;
                    double y01 = Canvas.GetTop(item) + pt.Y;
                    res = new Point(x01, y01);
                    break;
                // Minus subtracts pt from the Canvas position and clamps each axis at 0. For
                // example, Left 5 minus pt.X 8 gives -3, which becomes 0, so the item stops at the
                // panel's left or top edge.
                case PointCalcultypes.Minus:
                    double x02 = Canvas.GetLeft(item) - pt.X;
                    double y02 = Canvas.GetTop(item) - pt.Y;
                    if (x02 < 0) x02 = 0;
                    if (y02 < 0) y02 = 0;
                    res = new Point(x02, y02);
                    break;
                // Snap uses the current screen size, the configured snap grid width and height,
                // and the direction. A result is returned only when SnapCalculCore reports isGood;
                // otherwise isSuccess is set to false and (0,0) is returned.
                case PointCalcultypes.Snap:
                    bool isGood = false;
                    Point res1 = PointFunc.SnapCalculCore(ScreenSize, new Size(CurrentOption.SnapSizeWidth, CurrentOption.SnapSizeHeight), pt, SizeDirect, TotalSize, ref isGood);
                    if (isGood)
                        return res1;
                    else
                        isSuccess = false;

                    break;
            }

            return res;
        }


        /// <summary>
        /// Resizes each selected shape by an amount of 1 in the given direction, then refreshes the
        /// selection rectangle. No move or size event is raised here, and an empty selection is a
        /// no-op.
        /// </summary>
        public void IetmSizeOneDot(SizeChangeTypes Type)
        {
            if (SelectedItem.Count != 0)
            {
                foreach (ShapeEx item in SelectedItem)
                    item.SizeShape(1d, item.ShapeExRenderSize, Type);

                CoreSelectedRectSizeRefresh(SelectedItem);
            }
        }

        /// <summary>
        /// Same as the one-dot resize, but uses SizeShapeRateConstant for each shape.
        /// </summary>
        public void IetmSizeRateDot(SizeChangeTypes Type)
        {
            if (SelectedItem.Count != 0)
            {
                foreach (ShapeEx item in SelectedItem)
                    item.SizeShapeRateConstant(1d, item.ShapeExRenderSize, Type);

                CoreSelectedRectSizeRefresh(SelectedItem);
            }
        }
        #endregion

		#region 정렬기능

		/// <summary>
		/// 아이템들이 왼쪽 라인으로 전부 정렬
		/// </summary>
		public void AlignmentLEFT()
        {
            // Empty selection is a no-op for every alignment method below.
            if (SelectedItem.Count != 0)
            {
                // NaN marks "no reference found yet" so the fallback below can detect it.
                double StandardX = double.NaN;

                // KeyOfStandard of -1 means no reference item is set, and the leftmost edge of the
                // selection is used.
                if (KeyOfStandard != -1)
                {
                    // In group mode, the reference is the first selected item with a matching
                    // GroupKey, and the edge is the minimum X over its children.
                    if (IsGroupStandard)
                    {
						bool isAnySequenceContains = SelectedItem.Exists(i => i.GroupKey == KeyOfStandard);

						if (isAnySequenceContains)
						{
							ShapeEx sequenceGroup = SelectedItem.First(i => i.GroupKey == KeyOfStandard);

							StandardX = sequenceGroup.Children.Cast<ShapeEx>().Min(item => item.ShapeExRenderSize.X);
						}
					}
                    else
                    {
						// Otherwise, the reference is the first selected item whose Key matches,
						// and its own left edge is used.
						bool isAnySequenceContains = SelectedItem.Exists(i => i.Key == KeyOfStandard);

						if (isAnySequenceContains)
						{
							ShapeEx match = SelectedItem.First(i => i.Key == KeyOfStandard);

							StandardX = match.ShapeExRenderSize.X;
						}
					}
                }

                // Falls back to the leftmost X of the whole selection when no key is set or no
                // selected item matches it.
                if (double.IsNaN(StandardX))
                {
				    StandardX = SelectedItem.Min(item => item.ShapeExRenderSize.X);
				}

				// Every item is moved, but isMoved records whether any X actually differed, so the
				// refresh and event fire only on a real change.
				bool isMoved = false;
				foreach (ShapeEx item in SelectedItem)
				{
					if (item.ShapeExRenderSize.X != StandardX) isMoved = true;

					// Keeps Y and replaces X with the reference edge.
					item.TransMove(new Point(StandardX, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
				}

                if (isMoved)
                {
					CoreSelectedRectSizeRefresh(SelectedItem);

					// EventMoveChange is handed to InvokeEx with ContextIdle priority, after the
					// selection rectangle has been refreshed.
					ExtensionControl.InvokeEx(this, () =>
					{
						EventMoveChange?.Invoke(SelectedItem);

					}, System.Windows.Threading.DispatcherPriority.ContextIdle);
				}
			}
		}

		/// <summary>
		/// 아이템들이 오른쪽 라인으로 전부 정렬
		/// </summary>
		public void AlignmentRIGHT()
        {
            if (SelectedItem.Count != 0)
            {
                // Uses the same reference selection as the left alignment, but with right edges:
                // the group maximum Right, the matched item's Right, or the selection's maximum
                // Right.
                double StandardRight = double.NaN;

				if (KeyOfStandard != -1)
				{
					if (IsGroupStandard)
					{
						bool isAnySequenceContains = SelectedItem.Exists(i => i.GroupKey == KeyOfStandard);

						if (isAnySequenceContains)
						{
							ShapeEx sequenceGroup = SelectedItem.First(i => i.GroupKey == KeyOfStandard);

							StandardRight = sequenceGroup.Children.Cast<ShapeEx>().Max(item => item.ShapeExRenderSize.Right);
						}
					}
					else
					{
						bool isAnySequenceContains = SelectedItem.Exists(i => i.Key == KeyOfStandard);

						if (isAnySequenceContains)
						{
							ShapeEx match = SelectedItem.First(i => i.Key == KeyOfStandard);

							StandardRight = match.ShapeExRenderSize.Right;
						}
					}
				}

				if (double.IsNaN(StandardRight))
                {
				    StandardRight = SelectedItem.Max(item => item.ShapeExRenderSize.Right);
				}

				bool isMoved = false;
				foreach (ShapeEx item in SelectedItem)
				{
					// Shifts each item so that its right edge lands on the reference. For example,
					// with a reference of 200 and an item at X 50 with width 100 (Right 150),
					// delta is 50 and the new X is 100.
					double delta = StandardRight - item.ShapeExRenderSize.Right;
					double newX = item.ShapeExRenderSize.X + delta;

					if (item.ShapeExRenderSize.Right != StandardRight) isMoved = true;
					item.TransMove(new Point(newX, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
				}

				if (isMoved)
				{
					CoreSelectedRectSizeRefresh(SelectedItem);
					ExtensionControl.InvokeEx(this, () =>
					{
						EventMoveChange?.Invoke(SelectedItem);

					}, System.Windows.Threading.DispatcherPriority.ContextIdle);
				}
			}
        }
        /// <summary>
        /// 아이템들이 상단 라인으로 전부 정렬
        /// </summary>
        public void AlignmentTOP()
        {
            if (SelectedItem.Count != 0)
            {
                // Mirrors the left alignment on the Y axis, using minimum Y values.
                double StandardY = double.NaN;

                if (KeyOfStandard != -1)
                {
                    if (IsGroupStandard)
                    {
						bool isAnySequenceContains = SelectedItem.Exists(i => i.GroupKey == KeyOfStandard);

						if (isAnySequenceContains)
						{
							ShapeEx sequenceGroup = SelectedItem.First(i => i.GroupKey == KeyOfStandard);

							StandardY = sequenceGroup.Children.Cast<ShapeEx>().Min(item => item.ShapeExRenderSize.Y);
						}
					}
                    else
                    {
						bool isAnySequenceContains = SelectedItem.Exists(i => i.Key == KeyOfStandard);

						if (isAnySequenceContains)
						{
							ShapeEx match = SelectedItem.First(i => i.Key == KeyOfStandard);

							StandardY = match.ShapeExRenderSize.Y;
						}
					}
                }

				if (double.IsNaN(StandardY))
				{
					StandardY = SelectedItem.Min(item => item.ShapeExRenderSize.Y);
				}

				bool isMoved = false;
				foreach (ShapeEx item in SelectedItem)
				{
					// Top equals Y for a Rect, so this is the same comparison as the X check in
					// the left alignment.
					if (item.ShapeExRenderSize.Top != StandardY) isMoved = true;

					item.TransMove(new Point(item.ShapeExRenderSize.X, StandardY), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
				}

				if (isMoved)
				{
					CoreSelectedRectSizeRefresh(SelectedItem);
					ExtensionControl.InvokeEx(this, () =>
					{
						EventMoveChange?.Invoke(SelectedItem);
					}, System.Windows.Threading.DispatcherPriority.ContextIdle);
				}
			}
        }

        /// <summary>
        /// 아이템들의 하단 라인을 전부 정렬
        /// </summary>
        public void AlignmentBottom()
        {
            if (SelectedItem.Count != 0)
            {
                // Mirrors the right alignment on the Y axis, using maximum Bottom values.
                double StandardY = double.NaN;

				if (KeyOfStandard != -1)
				{
					if (IsGroupStandard)
					{
						bool isAnySequenceContains = SelectedItem.Exists(i => i.GroupKey == KeyOfStandard);

						if (isAnySequenceContains)
						{
							ShapeEx sequenceGroup = SelectedItem.First(i => i.GroupKey == KeyOfStandard);

							StandardY = sequenceGroup.Children.Cast<ShapeEx>().Max(item => item.ShapeExRenderSize.Bottom);
						}
					}
					else
					{
						bool isAnySequenceContains = SelectedItem.Exists(i => i.Key == KeyOfStandard);

						if (isAnySequenceContains)
						{
							ShapeEx match = SelectedItem.First(i => i.Key == KeyOfStandard);

							StandardY = match.ShapeExRenderSize.Bottom;
						}
					}
				}

				if (double.IsNaN(StandardY))
				    StandardY = SelectedItem.Max(item => item.ShapeExRenderSize.Bottom);


				bool isMoved = false;
				foreach (ShapeEx item in SelectedItem)
				{
					// For example, a reference Bottom of 300 and an item at Y 100 with height 50
					// (Bottom 150) give delta 150 and a new Y of 250.
					double delta = StandardY - item.ShapeExRenderSize.Bottom;
					double newY = item.ShapeExRenderSize.Y + delta;

					if (item.ShapeExRenderSize.Bottom != StandardY) isMoved = true;
					item.TransMove(new Point(item.ShapeExRenderSize.X, newY), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
				}

				if (isMoved)
				{
					CoreSelectedRectSizeRefresh(SelectedItem);

					ExtensionControl.InvokeEx(this, () =>
					{
						EventMoveChange?.Invoke(SelectedItem);
					}, System.Windows.Threading.DispatcherPriority.ContextIdle);
				}
			}
        }

        /// <summary>
        /// 아이템들의 옆으로 통합한 중앙을 기준으로 정렬
        /// </summary>
        public void AlignmentLeftRightCenter()
        {
            // Centers items horizontally on the center of their combined bounds; KeyOfStandard is
            // not consulted here.
            if (SelectedItem.Count != 0)
            {
                // The bounds come from GetBoundingRectangle over the selection, with its second
                // argument set to true.
                Rect totalRect = GetBoundingRectangle(SelectedItem, true);
                double totalCenterX = totalRect.X + (totalRect.Width / 2);

				bool isMoved = false;
				foreach (ShapeEx item in SelectedItem)
                {
                    // For example, bounds at X 10 with width 200 give a center of 110, and an item
                    // 40 wide gets a left edge of 90.
                    double standardLeft = totalCenterX - (item.ShapeExRenderSize.Width / 2);

                    if (item.ShapeExRenderSize.X != standardLeft) isMoved = true;

                    item.TransMove(new Point(standardLeft, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                }
				if (isMoved)
				{
					CoreSelectedRectSizeRefresh(SelectedItem);

					ExtensionControl.InvokeEx(this, () =>
					{
						EventMoveChange?.Invoke(SelectedItem);

					}, System.Windows.Threading.DispatcherPriority.ContextIdle);
				}
			}
        }

        /// <summary>
        /// 아이템들을 상하로 통합한 중앙을 기준으로 정렬
        /// </summary>
        public void AlignmentTopBottomCenter()
        {
            // Vertical counterpart of the horizontal centering, using the bounds' vertical center
            // and each item's height.
            if (SelectedItem.Count != 0)
            {
                Rect totalRect = GetBoundingRectangle(SelectedItem, true);
                double totalCenterY = totalRect.Y + (totalRect.Height / 2);

				bool isMoved = false;
				foreach (ShapeEx item in SelectedItem)
                {
                    double standardTop = totalCenterY - (item.ShapeExRenderSize.Height / 2);

                    if (standardTop != item.ShapeExRenderSize.Y) isMoved = true;

                    item.TransMove(new Point(item.ShapeExRenderSize.X, standardTop), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
                }
				if (isMoved)
				{
					CoreSelectedRectSizeRefresh(SelectedItem);

					ExtensionControl.InvokeEx(this, () =>
					{
						EventMoveChange?.Invoke(SelectedItem);

					}, System.Windows.Threading.DispatcherPriority.ContextIdle);
				}
			}
        }

        /// <summary>
        /// 아이템들을 작업판의 너비에 꽉차게 중앙으로 정렬
        /// </summary>
        public void AlignmentPannelWidthCenter()
        {
            // Centers each item on the panel's horizontal midpoint instead of the selection's. For
            // example, a panel width of 800 and an item width of 100 give a left edge of 350.
            if (SelectedItem.Count != 0)
            {
				double pannelWidthCenter = GetScreenSize.Width / 2;

                bool isMoved = false;
                foreach (ShapeEx item in SelectedItem)
                {
					double standardLeft = pannelWidthCenter - (item.ShapeExRenderSize.Width / 2);

					if (standardLeft != item.ShapeExRenderSize.X) isMoved = true;

					item.TransMove(new Point(standardLeft, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
				}
				if (isMoved)
				{
					CoreSelectedRectSizeRefresh(SelectedItem);

					ExtensionControl.InvokeEx(this, () =>
					{
						EventMoveChange?.Invoke(SelectedItem);

					}, System.Windows.Threading.DispatcherPriority.ContextIdle);
				}
			}
        }

        /// <summary>
        /// 아이템들을 작업판의 높이에 꽉차게 중앙으로 정렬
        /// </summary>
        public void AlignmentPannelHeightCenter()
        {
            // Vertical counterpart of the panel centering; pannelHeight already holds half the
            // panel height.
            if (SelectedItem.Count != 0)
            {
				double pannelHeight = GetScreenSize.Height / 2;

				bool isMoved = false;
				foreach (ShapeEx item in SelectedItem)
				{
					double standardTop = pannelHeight - (item.ShapeExRenderSize.Height / 2);

					if (item.ShapeExRenderSize.Y != standardTop) isMoved = true;

					item.TransMove(new Point(item.ShapeExRenderSize.X, standardTop), item.ShapeExRenderSize, PointCalcultypes.RawPoint);
				}
				if (isMoved)
				{
					CoreSelectedRectSizeRefresh(SelectedItem);

					ExtensionControl.InvokeEx(this, () =>
					{
						EventMoveChange?.Invoke(SelectedItem);

					}, System.Windows.Threading.DispatcherPriority.ContextIdle);
				}
			}
        }

		/// <summary>
		/// 아이템들을 가로를 기준으로 띄어주기 분배
		/// </summary>
		public void AlignmentDistributeHorizontal()
        {
			// Keeps the leftmost and rightmost extents fixed and spaces the items between them
			// with equal gaps.
			if (SelectedItem.Count != 0)
			{
				// OrderBy is deferred, so each foreach sorts by X at the moment it starts. Moves
				// made inside the second loop do not reorder that loop.
				var sortedList = SelectedItem.OrderBy(item => item.ShapeExRenderSize.X);

				double totalItemWidth = 0;
				double itemStartLeft = Double.MaxValue;
				double itemEndRight = Double.MinValue;

				foreach (ShapeEx item in sortedList)
				{
					itemStartLeft = Math.Min(itemStartLeft, item.ShapeExRenderSize.X);
					itemEndRight = Math.Max(itemEndRight, item.ShapeExRenderSize.Right);

					totalItemWidth += item.ShapeExRenderSize.Width;
				}

				// The gap is the free space divided by Count - 1 and is clamped at 0. For example,
				// items at X 0 (width 20), X 50 (width 10) and X 100 (width 30) span 0 to 130 with
				// 60 of width, so the gap is 70/2 = 35. When the items overlap, the negative space
				// becomes 0 and they are packed edge to edge.
				double gap = Math.Max(0, (itemEndRight - itemStartLeft - totalItemWidth) / (SelectedItem.Count - 1));
				double currentLeftBorder = SelectedItem.Min(item => item.ShapeExRenderSize.X);

				// Continuing the example, the items land at 0, 0+20+35 = 55 and 55+10+35 = 100, so
				// the right end stays at 130.
				foreach (ShapeEx item in sortedList)
				{
					double delta = currentLeftBorder - item.ShapeExRenderSize.X;

					item.TransMove(new Point(item.ShapeExRenderSize.X + delta, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);

					// Advances by the item's width plus the gap. This assumes TransMove leaves
					// Width unchanged.
					currentLeftBorder += item.ShapeExRenderSize.Width + gap;
				}

				// The refresh and event run on every call, with no moved check as in the edge
				// alignments.
				CoreSelectedRectSizeRefresh(SelectedItem);

				ExtensionControl.InvokeEx(this, () =>
				{
					EventMoveChange?.Invoke(SelectedItem);
				}, System.Windows.Threading.DispatcherPriority.ContextIdle);
			}
		}

        /// <summary>
        /// 아이템들을 세로를 기준으로 띄어주기 분배
        /// </summary>
		public void AlignmentDistributeVertical()
		{
			// Vertical counterpart of the horizontal distribution: items are sorted by Y, the top
			// and bottom extents stay fixed, and the gaps are equal.
			if (SelectedItem.Count != 0)
			{
				var sortedList = SelectedItem.OrderBy(item => item.ShapeExRenderSize.Y);

				double totalItemHeight = 0;
				double itemStartTop = Double.MaxValue;
				double itemEndBottom = Double.MinValue;

				foreach (ShapeEx item in sortedList)
				{
					itemStartTop = Math.Min(itemStartTop, item.ShapeExRenderSize.Y);
					itemEndBottom = Math.Max(itemEndBottom, item.ShapeExRenderSize.Bottom);

					totalItemHeight += item.ShapeExRenderSize.Height;
				}

				// For example, items at Y 0 (height 10) and Y 90 (height 10) span 0 to 100 with a
				// total height of 20, so the gap is 80.
				double gap = Math.Max(0, (itemEndBottom - itemStartTop - totalItemHeight) / (SelectedItem.Count - 1));
				double currentTopBorder = SelectedItem.Min(item => item.ShapeExRenderSize.Y);

				foreach (ShapeEx item in sortedList)
				{
					double delta = currentTopBorder - item.ShapeExRenderSize.Y;

					item.TransMove(new Point(item.ShapeExRenderSize.X, item.ShapeExRenderSize.Y + delta), item.ShapeExRenderSize, PointCalcultypes.RawPoint);

					currentTopBorder += item.ShapeExRenderSize.Height + gap;
				}

				CoreSelectedRectSizeRefresh(SelectedItem);

				ExtensionControl.InvokeEx(this, () =>
				{
					EventMoveChange?.Invoke(SelectedItem);
				}, System.Windows.Threading.DispatcherPriority.ContextIdle);
			}
		}

		/// <summary>
		/// 아이템들을 세로 너비 간격을 분배
		/// </summary>
		/// <param name="interval"></param>
		public void DistributeIntervalVerti(double interval)
        {
            // Stacks items downward with a fixed interval, keeping the topmost item where it is.
            if (SelectedItem.Count != 0)
            {
                var sortedList = SelectedItem.OrderBy(item => item.ShapeExRenderSize.Y);

                int count = 0;
                double start = 0;
                foreach (ShapeEx item in sortedList)
                {
                    // The first item in Y order stays put and only seeds start with its bottom
                    // plus the interval. For example, Y 10, height 30 and interval 5 give a start
                    // of 45.
                    if (count++ == 0)
                    {
                        start += item.ShapeExRenderSize.Y + item.ShapeExRenderSize.Height + interval;
                    }
                    else
                    {
                        // Each later item moves to start, keeping its X. In the example, an item
                        // 20 high lands at 45 and start becomes 70.
                        item.TransMove(new Point(item.ShapeExRenderSize.X, start), item.ShapeExRenderSize, PointCalcultypes.RawPoint);

						start += item.ShapeExRenderSize.Height + interval;
                    }

                }

				CoreSelectedRectSizeRefresh(SelectedItem);

				ExtensionControl.InvokeEx(this, () =>
				{
					EventMoveChange?.Invoke(SelectedItem);
				}, System.Windows.Threading.DispatcherPriority.ContextIdle);
			}
        }

		/// <summary>
		/// 아이템들을 가로 너비 간격을 분배
		/// </summary>
		/// <param name="interval"></param>
		public void DistributeIntervalHori(double interval)
		{
			// Horizontal counterpart: items are sorted by X, the leftmost item stays put, and each
			// following item is placed interval units after the previous right edge.
			if (SelectedItem.Count != 0)
			{
				var sortedList = SelectedItem.OrderBy(item => item.ShapeExRenderSize.X);

				int count = 0;
				double start = 0;
				foreach (ShapeEx item in sortedList)
				{
					if (count++ == 0)
					{
						start += item.ShapeExRenderSize.X + item.ShapeExRenderSize.Width + interval;
					}
					else
					{
						item.TransMove(new Point(start, item.ShapeExRenderSize.Y), item.ShapeExRenderSize, PointCalcultypes.RawPoint);

						start += item.ShapeExRenderSize.Width + interval;
					}

				}

				CoreSelectedRectSizeRefresh(SelectedItem);

				ExtensionControl.InvokeEx(this, () =>
				{
					EventMoveChange?.Invoke(SelectedItem);
				}, System.Windows.Threading.DispatcherPriority.ContextIdle);
			}
		}

		/// <summary>
		/// 선택한 아이템들중 가장 작은 WIDTH를 기준으로 모두 정렬
		/// </summary>
		public void AlignmentSmallSizeSameWidth()
        {

			// Makes every selected item as narrow as the narrowest rendered width.
			if (SelectedItem.Count == 0) return;

            double width = SelectedItem.Min(item => item.ShapeExRenderSize.Width);

			bool isChanged = false;
            foreach (ShapeEx item in SelectedItem)
            {
				bool isRefreshed = false;

                // The target is read from ShapeExRenderSize.Width, but the comparison and
                // assignment use the element's Width property.
                if (item.Width != width)
                {
					item.Width = width;
                    isRefreshed = true;

				}

                if (isRefreshed)
                {
					// With the smart guide option on, SizeForeceRefesh is set on each resized item
					// before UpdateLayout and Focus are called on it.
					if (CurrentOption.isSmartGuide) item.SizeForeceRefesh = true;
					isChanged = true;
					item.UpdateLayout();
					item.Focus();
				}
                else
                {
					// Unchanged items only get CoreBeforePointRefresh.
					item.CoreBeforePointRefresh();
				}
            }

            // When anything changed, the size event and the selection refresh are handed to
            // InvokeEx together at ContextIdle priority, with the event first.
            if (isChanged)
            {
				ExtensionControl.InvokeEx(this, () =>
				{
					FireEventSizeChange(SelectedItem);
					CoreSelectedRectSizeRefresh(SelectedItem);
				}, System.Windows.Threading.DispatcherPriority.ContextIdle);
			}

		}

		/// <summary>
		/// 선택한 아이템들중 가장 큰 WIDTH를 기준으로 모두 정렬
		/// </summary>
		public void AlignmentLargeSizeSameWidth()
		{

			// Same flow as the smallest-width method, but the target is the largest rendered
			// width.
			if (SelectedItem.Count == 0) return;

			double width = SelectedItem.Max(item => item.ShapeExRenderSize.Width);

			bool isChanged = false;
			foreach (ShapeEx item in SelectedItem)
			{
				bool isRefreshed = false;

				if (item.Width != width)
				{
					item.Width = width;
					isRefreshed = true;
				}

				if (isRefreshed)
				{
					if (CurrentOption.isSmartGuide) item.SizeForeceRefesh = true;
					item.UpdateLayout();
					item.Focus();
					isChanged = true;
				}
				else
				{
					item.CoreBeforePointRefresh();
				}
			}

			if (isChanged)
			{
				ExtensionControl.InvokeEx(this, () =>
				{
					FireEventSizeChange(SelectedItem);
					CoreSelectedRectSizeRefresh(SelectedItem);
				}, System.Windows.Threading.DispatcherPriority.ContextIdle);
			}

		}



		/// <summary>
		/// 선택한 아이템들중 가장 작은 HEIGHT를 기준으로 모두 정렬
		/// </summary>
		public void AlignmentSmallSizeSameHeight()
		{

			// Height counterpart of the smallest-width method: every item gets the smallest
			// rendered height.
			if (SelectedItem.Count == 0) return;

			double height = SelectedItem.Min(item => item.ShapeExRenderSize.Height);

			bool isChanged = false;
			foreach (ShapeEx item in SelectedItem)
			{
				bool isRefreshed = false;

				if (item.Height != height)
				{
					item.Height = height;

					isRefreshed = true;
				}

				if (isRefreshed)
				{
					if (CurrentOption.isSmartGuide) item.SizeForeceRefesh = true;
					isChanged = true;
					item.UpdateLayout();
					item.Focus();
				}
				else
				{
					item.CoreBeforePointRefresh();
				}
			}


			if (isChanged)
			{
				ExtensionControl.InvokeEx(this, () =>
				{
					FireEventSizeChange(SelectedItem);
					CoreSelectedRectSizeRefresh(SelectedItem);
				}, System.Windows.Threading.DispatcherPriority.ContextIdle);
			}
		}

		/// <summary>
		/// 선택한 아이템들중 가장 큰 HEIGHT를 기준으로 모두 정렬
		/// </summary>
		public void AlignmentLargeSizeSameHeight()
		{

			// Height counterpart using the largest rendered height.
			if (SelectedItem.Count == 0) return;

			double height = SelectedItem.Max(item => item.ShapeExRenderSize.Height);

			bool isChanged = false;
			foreach (ShapeEx item in SelectedItem)
			{
				bool isRefreshed = false;

				if (item.Height != height)
				{
					item.Height = height;
					isRefreshed = true;
				}

				if (isRefreshed)
				{
					if (CurrentOption.isSmartGuide) item.SizeForeceRefesh = true;
					item.UpdateLayout();
					item.Focus();
					isChanged = true;
				}
				else
				{
					item.CoreBeforePointRefresh();
				}
			}

			if (isChanged)
			{
				ExtensionControl.InvokeEx(this, () =>
				{
					FireEventSizeChange(SelectedItem);
					CoreSelectedRectSizeRefresh(SelectedItem);
				}, System.Windows.Threading.DispatcherPriority.ContextIdle);
			}
		}
        #endregion

        #region 아이템 앞,뒤 이동

        /// <summary>
        /// <see href="EventItemAlignment: 아이템 정렬기준선 좌측, 우측, 중앙, 상단, 하단"/>
        /// </summary>
        /// <param name="info"></param>
        /// <param name="isGroup"></param>
        void FireEventItemAlignMent(AlignmentInfo info, bool isGroup = false)
        {
            // Null-conditional invoke, so the call does nothing when EventItemAlignment has no
            // subscribers.
            EventItemAlignment?.Invoke(info, isGroup);
        }

        /// <summary>
        /// 앞으로 이동
        /// </summary>
        public void Forward()
        {
            // Each of the four stacking methods passes the current selection and true to its Core
            // method.
            CoreForward(SelectedItem, true);
        }

        /// <summary>
        /// 맨앞으로 이동
        /// </summary>
        public void FirstForward()
        {
            CoreFirstForward(SelectedItem, true);
        }

        /// <summary>
        /// 맨뒤로 이동
        /// </summary>
        public void FirstBackward()
        {
            CoreFirstBackward(SelectedItem, true);
        }

        /// <summary>
        /// 뒤로 이동
        /// </summary>
        public void Backward()
        {
            CoreBackward(SelectedItem, true);
        }
        #endregion

    }
}
