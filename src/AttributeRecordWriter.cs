/*
 * Keeps the loader's construction path unchanged and swaps only its two virtual hooks: the
 * reference table uses a different full-layout index size, and the initializer sequence is
 * reordered. Both overrides run from the base constructor, before any slot is resolved.
 */
using Norvatec.Framework.IO;

internal partial class AttributeRecordWriter : AttributeRecordLoader
{
	/// <summary>
	/// Returns the same value as the base, so Slot5 keeps index 232.
	/// </summary>
	protected override int RecordLength => 232;

	private PointerChain ResolvePointer(Address address, int index)
	{
		if (address > Address.Zero)
		{
			IndexedAddress entry = new IndexedAddress(Host.Lifecycle.lwy.meh + address, Host.Lifecycle);
			entry.AddIndex(index);
			return AddressExtensions2.WrapWithContext(entry.IndexAddress, Host.Lifecycle);
		}
		return null;
	}

	/// <summary>
	/// Uses the same slot map and start offsets as the base table. Only the full-layout index
	/// changes, from 144 to 136, so with stride 8 slot 3 sits at base+40 with index 136.
	/// </summary>
	protected override IGameRuleChecker BuildReferenceTable()
	{
		ReferenceTable table = new ReferenceTable();
		bool compact = Host.Lifecycle.lwy.meo;
		int stride = Host.Lifecycle.lwz;
		int indexSize = compact ? 76 : 136;
		Address baseAddress = Host.Lifecycle.lwy.meh + layout.BaseAddress;
		Address start = compact ? baseAddress + 12 : baseAddress + 16;

		IndexedAddress CreateEntry(int slot)
		{
			IndexedAddress entry = new IndexedAddress(start + slot * stride, Host.Lifecycle);
			entry.AddIndex(indexSize);
			return entry;
		}

		table.SixthHandle = CreateEntry(0);
		table.TenthHandle = CreateEntry(1);
		table.FirstHandle = CreateEntry(2);
		table.SeventhHandle = CreateEntry(3);
		table.NinthHandle = CreateEntry(4);
		table.FifteenthHandle = CreateEntry(7);
		table.FourteenthHandle = CreateEntry(8);
		table.EleventhHandle = CreateEntry(9);
		table.SeventeenthHandle = CreateEntry(10);
		table.EighthHandle = CreateEntry(11);
		table.SecondHandle = CreateEntry(12);
		table.TwentiethHandle = CreateEntry(14);
		table.FourthHandle = CreateEntry(15);
		table.NineteenthHandle = CreateEntry(16);
		table.ThirdHandle = CreateEntry(18);
		table.ThirteenthHandle = CreateEntry(19);
		table.SixteenthHandle = CreateEntry(22);
		table.TwentyFirstHandle = new IndexedAddress(start + 23 * stride, Host.Lifecycle);
		table.TwentySecondHandle = new IndexedAddress(start + 24 * stride, Host.Lifecycle);
		table.TwentyThirdHandle = new IndexedAddress(start + 25 * stride, Host.Lifecycle);
		return table;
	}

	/// <summary>
	/// Differs from the base sequence in three places. lql.cig replaces lql.cih and runs before
	/// lqf.cls. lqe.cnl replaces lqe.cnm and runs before lqw.cqj. InitializeSlotsA replaces
	/// InitializeSlotsB and runs before InitializeShortFields. All other calls keep the base order.
	/// </summary>
	protected override void RunScript()
	{
		Context.lru.don();
		Context.lqr.cow();
		Context.lqy.cre();
		Context.lrj.dff();
		Context.lrn.dia();
		Context.lsg.cui();
		Context.lsh.cuv();
		Context.lqm.cjr();
		Context.lqg.cdz();
		Context.lqu.cpl();
		Context.lqk.cgm();
		Context.lqx.crb();
		Context.lsc.dsf();
		Context.lrg.cxa();
		Context.lsl.ddp();
		Context.lqq.com();
		Context.lqs.cpa();
		Context.lrt.dod();
		Context.lrw.dpj();
		Context.lso.cxe();
		Context.lsp.cqm();
		Context.lsr.cwe();
		Context.lqj.cfs();
		Context.lrb.cwa();
		Context.lsb.drv();
		Context.lqv.cpp();
		Context.lsv.cus();
		Context.lqt.cpe();
		Context.lqi.cew();
		Context.lrm.dhp();
		Context.lsy.cgs();
		Context.lta.ddy();
		Context.ltb.dqb();
		Context.ltc.dfz();
		Context.ltd.csg();
		Context.lte.csd();
		Context.lth.deq();
		Context.ltg.dej();
		Context.ltf.cfx();
		Context.lrc.cxl();
		Context.lsn.cvb();
		Context.lst.ciz();
		Context.lre.czr();
		Context.lro.djm();
		Context.lsa.dqy();
		Context.lqh.ceq();
		Context.lrd.czd();
		Context.lrh.dbd();
		Context.lri.ddk();
		Context.lrr.dky();
		Context.lrs.dlo();
		Context.lql.cig();
		Context.lqf.cls();
		Context.lrv.dpf();
		Context.lra.cud();
		Context.lqo.ckr();
		Context.lsw.cqs();
		Context.lqe.cnl();
		Context.lqw.cqj();
		// Slot setup here comes before InitializeShortFields, whereas the base sequence runs its
		// slot setup last.
		Context.lss.InitializeSlotsA();
		Context.lsu.InitializeShortFields();
		Context.lsx.cjb();
		Context.lqz.cry();
		Context.lsq.czx();
		Context.lry.dps();
		Context.lrz.dpw();
		Context.lrq.dkj();
		Context.ltp.cwr();
		Context.lrp.djq();
	}
}
