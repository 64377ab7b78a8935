/*
 * Resolves a RecordLayout into memory handles when it is constructed. Each layout address is added
 * to the lifecycle base value meh and wrapped as a pointer chain or an indexed address bound to
 * Host.Lifecycle. The constructor first registers the table from BuildReferenceTable and a
 * GameDataLoader2. It then runs BuildState and RunScript, and only after that resolves the slots,
 * records and roster chain. ResolvePointer yields null for a non-positive address, so callers must
 * expect null slots.
 */
using System.Collections.Generic;
using System.Linq;
using Norvatec.Framework.IO;

internal partial class AttributeRecordLoader : HostedComponent
{
	protected RecordLayout layout;

	protected virtual int RecordLength => 232;

	/// <summary>
	/// BuildReferenceTable and RunScript are virtual and are called here, so a subclass override
	/// runs before the subclass's own constructor body.
	/// </summary>
	internal AttributeRecordLoader(IPlatformContext context, RecordLayout layout) : base(context)
	{
		this.layout = layout;
		Items = new List<IGameRuleChecker>();
		Items.Add(BuildReferenceTable());
		Items.Add(new GameDataLoader2());
		BuildState();
		RunScript();
		Context.lqw.cqg = -1;
		Context.lqw.cqh = -1;
		Location = Address.Zero;
		Slot9 = AddressExtensions2.WrapWithContext(Host.Lifecycle.lwy.meh + layout.PrimaryAddress, Host.Lifecycle);
		Records = new List<RelativePointer>();
		// Adds one alternate-context pointer per entry, in layout order. EntryAddresses must be
		// non-null or the loop throws.
		foreach (Address entry in this.layout.EntryAddresses)
		{
			Records.Add(AddressExtensions2.WrapWithAlternateContext(Host.Lifecycle.lwy.meh + entry, Host.Lifecycle));
		}
		// Starts at meh itself and appends each value index as an offset, so indices 16 and 8 give
		// meh followed by offsets 16 then 8.
		PointerChain chain = AddressExtensions2.WrapWithContext(Host.Lifecycle.lwy.meh, Host.Lifecycle);
		foreach (Address index in this.layout.ValueIndices)
		{
			chain.AddOffset(index.ToInt32());
		}
		Roster = new FallbackSaveFileLocator(new List<IEntityInfo> { new SaveGamePathLocator(Host, chain) });
		// When LinkAddress is Undefined, Slot8 is not assigned here.
		if (this.layout.LinkAddress != Address.Undefined)
		{
			Slot8 = new PointerChain(Host.Lifecycle.lwy.meh + this.layout.LinkAddress, Host.Lifecycle);
		}
		Slot6 = null;
		bit = layout.OptionalAddress != Address.Undefined ? AddressExtensions2.WrapWithContext(Host.Lifecycle.lwy.meh + layout.OptionalAddress, Host.Lifecycle) : null;
		Slot4 = ResolvePointer(layout.SecondaryAddress, 48);
		// Slot2, Slot3 and Slot5 share OffsetAddress but get different indices: 32, 80 and
		// RecordLength, which is 232 by default.
		Slot2 = ResolvePointer(layout.OffsetAddress, 32);
		Slot3 = ResolvePointer(layout.OffsetAddress, 80);
		Slot5 = ResolvePointer(layout.OffsetAddress, RecordLength);
		bit = ResolvePointer(layout.OptionalAddress, layout.ByteCount);
		// Slot6 keeps the null set above unless pending addresses exist. PendingAddresses must be
		// non-null for Any() to succeed.
		if (this.layout.PendingAddresses.Any())
		{
			Slot6 = AddressExtensions2.WrapWithContext(Host.Lifecycle.lwy.meh, Host.Lifecycle);
			foreach (Address pending in this.layout.PendingAddresses)
			{
				Slot6.AddOffset(pending.ToInt32());
			}
		}
		Context.lqw.cqi = ResultKind.Success;
		Context.lro.djk = ResultKind.Success;
		Context.lrv.dpe = ResultKind.Success;
		Context.lqf.clp = ResultKind.Success;
		Context.lrh.daz = ResultKind.Success;
		Context.lrh.dba = ResultKind.Success;
	}

	/// <summary>
	/// Builds an indexed address at meh plus address, adds the given index and wraps the resulting
	/// IndexAddress. Any address not greater than Address.Zero yields null instead.
	/// </summary>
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
	/// Places entry n at start + n * stride, where start is base+12 in the compact layout and
	/// base+16 otherwise. Most entries get an index of 76 (compact) or 144. With stride 8 in the
	/// full layout, slot 3 sits at base+40 with index 144. Slots 5, 6, 13, 17, 20 and 21 receive no
	/// handle.
	/// </summary>
	protected virtual IGameRuleChecker BuildReferenceTable()
	{
		ReferenceTable table = new ReferenceTable();
		bool compact = Host.Lifecycle.lwy.meo;
		int stride = Host.Lifecycle.lwz;
		int indexSize = compact ? 76 : 144;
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
		// The last three entries, slots 23 to 25, are plain addresses with no index added.
		table.TwentyFirstHandle = new IndexedAddress(start + 23 * stride, Host.Lifecycle);
		table.TwentySecondHandle = new IndexedAddress(start + 24 * stride, Host.Lifecycle);
		table.TwentyThirdHandle = new IndexedAddress(start + 25 * stride, Host.Lifecycle);
		return table;
	}

	/// <summary>
	/// Runs a fixed sequence of initializer calls on Context members. An override replaces the
	/// whole sequence, so reordering or dropping calls changes what state exists before the
	/// constructor resolves addresses.
	/// </summary>
	protected virtual void RunScript()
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
		Context.lqf.cls();
		Context.lrv.dpf();
		Context.lra.cud();
		Context.lqo.ckr();
		Context.lsw.cqs();
		Context.lqw.cqj();
		Context.lsu.InitializeShortFields();
		Context.lsx.cjb();
		Context.lqz.cry();
		Context.lsq.czx();
		Context.lry.dps();
		Context.lrz.dpw();
		Context.lrq.dkj();
		Context.ltp.cwr();
		Context.lrp.djq();
		Context.lql.cih();
		Context.lqe.cnm();
		Context.lss.InitializeSlotsB();
	}
}
