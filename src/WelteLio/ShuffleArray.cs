/*
 * Shuffles an int array in place with a Fisher–Yates pass; SetArray stores the array and returns
 * this so calls can be chained.
 */
namespace WelteLio {
	class ShuffleArray {
		private int[] arrInt;
		// One generator for every shuffle, so shuffles in quick succession differ.
		private static System.Random rnd = new System.Random();

		public ShuffleArray() {
		}

		public ShuffleArray SetArray(int[] arrInt) {
			this.arrInt = arrInt;
			return this;
		}

		public int[] GetArrInt() {
			return this.arrInt;
		}

		public int[] SetShuffleInt() {
			return ArrayShuffle(this.arrInt);
		}

		/// <summary>
		/// Changes the array given and returns that same array.
		/// </summary>
		int[] ArrayShuffle(int[] arrInt) {
			int length = arrInt.Length;
			int nRnd, nTmp;

			for(int i = 0; i < length; i ++) {
				// Picks from i to length-1; for example, with length 4 and i = 1, Next(3)+1 gives
				// 1 to 3. An empty array skips the loop.
				nRnd = rnd.Next(length - i) + i;
				nTmp = arrInt[i];
				arrInt[i] = arrInt[nRnd];
				arrInt[nRnd] = nTmp;
			}

			return arrInt;
		}
	}
}
