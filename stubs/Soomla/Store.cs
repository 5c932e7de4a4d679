// Stand-in for the Soomla store (Soomla.Store) and Grow.Highway, a billing service. Balances are
// kept in a file under the persistent data path, so they last from one run to the next as on a
// device. Items priced in a virtual currency are bought for real; market (real-money) purchases
// answer unpaid, and only a test's own call to MarketAnswersPaid(true) makes them pay.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public abstract class VirtualItem
	{
		public string Name, Description;
		public string ItemId { get; set; }
		protected VirtualItem(string name, string description, string itemId) { Name = name; Description = description; ItemId = itemId; }
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseType PurchaseType;
		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId) { PurchaseType = purchaseType; }
	}

	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;
		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { CurrencyAmount = currencyAmount; CurrencyItemId = currencyItemId; }
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { }
	}

	/// <summary>A good bought once: its balance is at most 1.</summary>
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) { }
	}

	public abstract class PurchaseType { }

	public class PurchaseWithMarket : PurchaseType
	{
		public string ProductId;
		public double Price;
		public PurchaseWithMarket(string productId, double price) { ProductId = productId; Price = price; }
	}

	public class PurchaseWithVirtualItem : PurchaseType
	{
		public string TargetItemId;
		public int Amount;
		public PurchaseWithVirtualItem(string targetItemId, int amount) { TargetItemId = targetItemId; Amount = amount; }
	}

	public class VirtualCategory
	{
		public string Name;
		public List<string> GoodItemIds;
		public VirtualCategory(string name, List<string> goodItemIds) { Name = name; GoodItemIds = goodItemIds; }
	}

	public class InsufficientFundsException : Exception
	{
		public InsufficientFundsException(string itemId) : base("Not enough " + itemId) { }
	}

	public static class StoreEvents
	{
		public delegate void Action();
		public static Action OnSoomlaStoreInitialized = delegate { };
		public static System.Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged = delegate { };
		public static System.Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
	}

	public static class SoomlaStore
	{
		internal static IStoreAssets assets;
		static bool paid;
		public static bool Initialized { get; private set; }
		public static bool IabServiceStarted { get; private set; }

		public static bool Initialize(IStoreAssets storeAssets)
		{
			assets = storeAssets;
			Initialized = true;
			StoreEvents.OnSoomlaStoreInitialized();
			return true;
		}
		/// <summary>
		/// Only sets the flag here: no in-app billing service is started, unlike the real call,
		/// which starts the platform billing service in the background.
		/// </summary>
		public static void StartIabServiceInBg() { IabServiceStarted = true; }
		public static void StopIabServiceInBg() { IabServiceStarted = false; }

		/// <summary>Makes the market answer paid (true) or unpaid (false, the default). Tests only.</summary>
		public static void MarketAnswersPaid(bool value) { paid = value; }
		internal static bool Paid { get { return paid; } }

		/// <summary>Back to an uninitialised store with an unpaid market and no listeners (the host's part).</summary>
		public static void Reset()
		{
			assets = null; Initialized = IabServiceStarted = paid = false;
			StoreEvents.OnSoomlaStoreInitialized = delegate { };
			StoreEvents.OnCurrencyBalanceChanged = delegate { };
			StoreEvents.OnItemPurchased = delegate { };
		}
	}

	public static class StoreInventory
	{
		/// <summary>
		/// Balances live in a plain text file of itemId=amount lines under the persistent data
		/// path, read and rewritten whole on each call; the real Soomla keeps them in its own
		/// encrypted local storage.
		/// </summary>
		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "store_balances.txt"); } }

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> balances = new Dictionary<string, int>();
			if (File.Exists(FilePath))
				foreach (string line in File.ReadAllLines(FilePath))
				{
					string[] kv = line.Split('=');
					if (kv.Length == 2) balances[kv[0]] = int.Parse(kv[1]);
				}
			return balances;
		}

		static void Write(Dictionary<string, int> balances)
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in balances) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(FilePath, lines);
		}

		static VirtualItem Item(string itemId)
		{
			IStoreAssets a = SoomlaStore.assets;
			if (a == null) throw new InvalidOperationException("The store is not initialised");
			foreach (VirtualItem i in a.GetCurrencies()) if (i.ItemId == itemId) return i;
			foreach (VirtualItem i in a.GetGoods()) if (i.ItemId == itemId) return i;
			foreach (VirtualItem i in a.GetCurrencyPacks()) if (i.ItemId == itemId) return i;
			throw new ArgumentException("No item with id " + itemId);
		}

		public static int GetItemBalance(string itemId)
		{
			int b;
			return Read().TryGetValue(itemId, out b) ? b : 0;
		}

		public static void GiveItem(string itemId, int amount) { Change(itemId, amount); }
		public static void TakeItem(string itemId, int amount) { Change(itemId, -amount); }

		static void Change(string itemId, int amount)
		{
			VirtualItem item = Item(itemId);
			VirtualCurrencyPack pack = item as VirtualCurrencyPack;
			if (pack != null) { Change(pack.CurrencyItemId, pack.CurrencyAmount * amount); return; }
			Dictionary<string, int> balances = Read();
			int balance;
			balances.TryGetValue(itemId, out balance);
			balance += amount;
			if (item is LifetimeVG) balance = Math.Min(balance, 1);
			balances[itemId] = balance;
			Write(balances);
			if (item is VirtualCurrency) StoreEvents.OnCurrencyBalanceChanged((VirtualCurrency)item, balance, amount);
		}

		/// <summary>Buys an item: a virtual price is taken and the item given; the market answers unpaid unless a test says otherwise.</summary>
		public static void BuyItem(string itemId)
		{
			PurchasableVirtualItem item = (PurchasableVirtualItem)Item(itemId);
			PurchaseWithVirtualItem price = item.PurchaseType as PurchaseWithVirtualItem;
			if (price != null)
			{
				if (GetItemBalance(price.TargetItemId) < price.Amount) throw new InsufficientFundsException(price.TargetItemId);
				TakeItem(price.TargetItemId, price.Amount);
			}
			else if (!SoomlaStore.Paid) return;
			// A market-priced item gets here only after a test has called MarketAnswersPaid(true),
			// and it is given at once; the real store opens the platform's billing flow instead
			// and gives the item only when that purchase completes.
			GiveItem(itemId, 1);
			StoreEvents.OnItemPurchased(item, "");
		}
	}
}

namespace Grow.Highway
{
	public static class GrowHighway
	{
		public static bool Initialized { get; private set; }
		/// <summary>
		/// Only sets the flag in this stub; nothing is contacted.
		/// </summary>
		public static void Initialize() { Initialized = true; }
	}
}
