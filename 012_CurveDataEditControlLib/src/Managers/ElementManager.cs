/*
 * Hands out sequential integer IDs for lines, line control points and curve adjust points, each
 * from its own counter, and lets all three counters be saved to and restored from a string-keyed
 * dictionary. Every Allocate method increments its counter before returning it, so a new instance
 * or a reset counter yields 1 first. After LoadData, the next ID carries on from the saved value,
 * e.g. a saved 5 gives 6.
 */
using System.Collections.Generic;


namespace CurveDataEditControlLib.Managers
{
    /// <summary>
    /// グラフ構成要素管理クラス
    /// </summary>
    internal class ElementManager
    {
        /// <summary>ラインIDインデックス
        /// </summary>
        private int lineIDIndex;
        /// <summary>ライン制御点IDインデックス
        /// </summary>
        private int lineControlerIDIndex;
        /// <summary>カーブ調整点IDインデックス
        /// </summary>
        private int curveAdjustorIDIndex;

        /// <summary>
        /// データストレージを返す
        /// </summary>
        public Dictionary<string, object> SaveData() {
            // The keys written here must match the ones LoadData reads, and each int is stored
            // boxed as object.
            var data = new Dictionary<string, object>();
            data.Add("lineIDIndex", lineIDIndex);
            data.Add("lineControlerIDIndex", lineControlerIDIndex);
            data.Add("curveAdjustorIDIndex", curveAdjustorIDIndex);
            return data;
        }

        /// <summary>
        /// データストレージをロードする。
        /// </summary>
        /// <param name="managerData">保存されたデータストレージ</param>
        public void LoadData(Dictionary<string, object> managerData) {
            // Each value is unboxed straight to int, so a missing key throws KeyNotFoundException
            // and a value boxed as another type throws InvalidCastException; a failure on a later
            // key leaves the earlier fields already overwritten.
            this.lineIDIndex = (int)managerData["lineIDIndex"];
            this.lineControlerIDIndex = (int)managerData["lineControlerIDIndex"];
            this.curveAdjustorIDIndex = (int)managerData["curveAdjustorIDIndex"];
        }


        /// <summary>ラインIDインデックスのリセット
        /// </summary>
        private void ResetLineIDIndex() {
            // Setting zero makes the next AllocateLineID return 1, since allocation increments
            // first.
            this.lineIDIndex = 0;
        }

        /// <summary>ライン制御点IDインデックスのリセット
        /// </summary>
        private void ResetLineControlerIDIndex() {
            this.lineControlerIDIndex = 0;
        }

        /// <summary>カーブ調整点IDインデックスのリセット
        /// </summary>
        private void ResetCurveAdjusorIDIndex() {
            this.curveAdjustorIDIndex = 0;
        }

        /// <summary>ラインIDの割り当て
        /// </summary>
        public int AllocateLineID() {
            // Increment then return, so IDs start at 1 and zero is never handed out from a fresh
            // counter.
            this.lineIDIndex++;
            return this.lineIDIndex;
        }
        /// <summary>ライン制御点IDの割り当て
        /// </summary>
        public int AllocateLineControlerID() {
            this.lineControlerIDIndex++;
            return this.lineControlerIDIndex;
        }

        /// <summary>カーブ調整点IDの割り当て
        /// </summary>
        public int AllocateCurveAdjustorID() {
            this.curveAdjustorIDIndex++;
            return this.curveAdjustorIDIndex;
        }
    }
}
