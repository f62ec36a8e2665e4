using System;
using System.CodeDom.Compiler;
using System.Linq;

namespace Evrino.MadDogs.Game.Events {
/// <summary>
/// An event indicated ProcessStarted event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class ProcessStartedEvent : IEvent, IEquatable<ProcessStartedEvent> {
	/// <summary>
	/// ProcessId
	/// </summary>
	public Int32 ProcessId { get; set; }
	/// <summary>
	/// ProcessType
	/// </summary>
	public global::Evrino.MadDogs.Game.Components.Strategy.ProcessType ProcessType { get; set; }
	/// <summary>
	/// ProcessStartTime
	/// </summary>
	public Int64 ProcessStartTime { get; set; }
	/// <summary>
	/// ProcessEndTime
	/// </summary>
	public Int64 ProcessEndTime { get; set; }
	/// <summary>
	/// InvolvedItemIds
	/// </summary>
	public Int32[] InvolvedItemIds { get; set; }
	
	/// <summary>
	/// Initializes a new instance of ProcessStartedEvent
	/// </summary>
	public ProcessStartedEvent() {}
	
	/// <summary>
	/// Initializes a new instance of ProcessStartedEvent
	/// </summary>
	public ProcessStartedEvent(Int32 processId, global::Evrino.MadDogs.Game.Components.Strategy.ProcessType processType, Int64 processStartTime, Int64 processEndTime, Int32[] involvedItemIds) {
		this.ProcessId = processId;
		this.ProcessType = processType;
		this.ProcessStartTime = processStartTime;
		this.ProcessEndTime = processEndTime;
		this.InvolvedItemIds = involvedItemIds;
	}

	/// <summary>
	/// Computes hash code for ProcessStartedEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.ProcessId == default(Int32) ? 0 : this.ProcessId.GetHashCode()) + 
			(this.ProcessType == default(global::Evrino.MadDogs.Game.Components.Strategy.ProcessType) ? 0 : this.ProcessType.GetHashCode()) + 
			(this.ProcessStartTime == default(Int64) ? 0 : this.ProcessStartTime.GetHashCode()) + 
			(this.ProcessEndTime == default(Int64) ? 0 : this.ProcessEndTime.GetHashCode()) + 
			(this.InvolvedItemIds == default(Int32[]) ? 0 : this.InvolvedItemIds.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as ProcessStartedEvent);
	}
	
	/// <summary>
	/// Compares ProcessStartedEvent to another ProcessStartedEvent
	/// </summary>
	public Boolean Equals(ProcessStartedEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.ProcessId, other.ProcessId) && 
			object.Equals(this.ProcessType, other.ProcessType) && 
			object.Equals(this.ProcessStartTime, other.ProcessStartTime) && 
			object.Equals(this.ProcessEndTime, other.ProcessEndTime) && 
			object.Equals(this.InvolvedItemIds, other.InvolvedItemIds)
		;
	}

	/// <summary>
	/// Converts ProcessStartedEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"ProcessStartedEvent" +
			", ProcessId: " + this.ProcessId.ToString() +
			", ProcessType: " + this.ProcessType.ToString() +
			", ProcessStartTime: " + this.ProcessStartTime.ToString() +
			", ProcessEndTime: " + this.ProcessEndTime.ToString() +
			", InvolvedItemIds: " + (this.InvolvedItemIds != null ? String.Join(", ", Array.ConvertAll(this.InvolvedItemIds, v => Convert.ToString(v))) : "<null>") + "" +
		""; 
	}
}
/// <summary>
/// An event indicated ProcessFinished event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class ProcessFinishedEvent : IEvent, IEquatable<ProcessFinishedEvent> {
	/// <summary>
	/// ProcessId
	/// </summary>
	public Int32 ProcessId { get; set; }
	/// <summary>
	/// ProcessType
	/// </summary>
	public global::Evrino.MadDogs.Game.Components.Strategy.ProcessType ProcessType { get; set; }
	/// <summary>
	/// ProcessStartTime
	/// </summary>
	public Int64 ProcessStartTime { get; set; }
	/// <summary>
	/// ProcessEndTime
	/// </summary>
	public Int64 ProcessEndTime { get; set; }
	/// <summary>
	/// CurrentTime
	/// </summary>
	public Int64 CurrentTime { get; set; }
	/// <summary>
	/// InvolvedItemIds
	/// </summary>
	public Int32[] InvolvedItemIds { get; set; }
	
	/// <summary>
	/// Initializes a new instance of ProcessFinishedEvent
	/// </summary>
	public ProcessFinishedEvent() {}
	
	/// <summary>
	/// Initializes a new instance of ProcessFinishedEvent
	/// </summary>
	public ProcessFinishedEvent(Int32 processId, global::Evrino.MadDogs.Game.Components.Strategy.ProcessType processType, Int64 processStartTime, Int64 processEndTime, Int64 currentTime, Int32[] involvedItemIds) {
		this.ProcessId = processId;
		this.ProcessType = processType;
		this.ProcessStartTime = processStartTime;
		this.ProcessEndTime = processEndTime;
		this.CurrentTime = currentTime;
		this.InvolvedItemIds = involvedItemIds;
	}

	/// <summary>
	/// Computes hash code for ProcessFinishedEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.ProcessId == default(Int32) ? 0 : this.ProcessId.GetHashCode()) + 
			(this.ProcessType == default(global::Evrino.MadDogs.Game.Components.Strategy.ProcessType) ? 0 : this.ProcessType.GetHashCode()) + 
			(this.ProcessStartTime == default(Int64) ? 0 : this.ProcessStartTime.GetHashCode()) + 
			(this.ProcessEndTime == default(Int64) ? 0 : this.ProcessEndTime.GetHashCode()) + 
			(this.CurrentTime == default(Int64) ? 0 : this.CurrentTime.GetHashCode()) + 
			(this.InvolvedItemIds == default(Int32[]) ? 0 : this.InvolvedItemIds.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as ProcessFinishedEvent);
	}
	
	/// <summary>
	/// Compares ProcessFinishedEvent to another ProcessFinishedEvent
	/// </summary>
	public Boolean Equals(ProcessFinishedEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.ProcessId, other.ProcessId) && 
			object.Equals(this.ProcessType, other.ProcessType) && 
			object.Equals(this.ProcessStartTime, other.ProcessStartTime) && 
			object.Equals(this.ProcessEndTime, other.ProcessEndTime) && 
			object.Equals(this.CurrentTime, other.CurrentTime) && 
			object.Equals(this.InvolvedItemIds, other.InvolvedItemIds)
		;
	}

	/// <summary>
	/// Converts ProcessFinishedEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"ProcessFinishedEvent" +
			", ProcessId: " + this.ProcessId.ToString() +
			", ProcessType: " + this.ProcessType.ToString() +
			", ProcessStartTime: " + this.ProcessStartTime.ToString() +
			", ProcessEndTime: " + this.ProcessEndTime.ToString() +
			", CurrentTime: " + this.CurrentTime.ToString() +
			", InvolvedItemIds: " + (this.InvolvedItemIds != null ? String.Join(", ", Array.ConvertAll(this.InvolvedItemIds, v => Convert.ToString(v))) : "<null>") + "" +
		""; 
	}
}
/// <summary>
/// An event indicated ProcessCancelled event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class ProcessCancelledEvent : IEvent, IEquatable<ProcessCancelledEvent> {
	/// <summary>
	/// ProcessId
	/// </summary>
	public Int32 ProcessId { get; set; }
	/// <summary>
	/// ProcessType
	/// </summary>
	public global::Evrino.MadDogs.Game.Components.Strategy.ProcessType ProcessType { get; set; }
	/// <summary>
	/// ProcessStartTime
	/// </summary>
	public Int64 ProcessStartTime { get; set; }
	/// <summary>
	/// ProcessEndTime
	/// </summary>
	public Int64 ProcessEndTime { get; set; }
	/// <summary>
	/// Duration
	/// </summary>
	public Int64 Duration { get; set; }
	/// <summary>
	/// ElapsedTime
	/// </summary>
	public Int64 ElapsedTime { get; set; }
	/// <summary>
	/// InvolvedItemIds
	/// </summary>
	public Int32[] InvolvedItemIds { get; set; }
	
	/// <summary>
	/// Initializes a new instance of ProcessCancelledEvent
	/// </summary>
	public ProcessCancelledEvent() {}
	
	/// <summary>
	/// Initializes a new instance of ProcessCancelledEvent
	/// </summary>
	public ProcessCancelledEvent(Int32 processId, global::Evrino.MadDogs.Game.Components.Strategy.ProcessType processType, Int64 processStartTime, Int64 processEndTime, Int64 duration, Int64 elapsedTime, Int32[] involvedItemIds) {
		this.ProcessId = processId;
		this.ProcessType = processType;
		this.ProcessStartTime = processStartTime;
		this.ProcessEndTime = processEndTime;
		this.Duration = duration;
		this.ElapsedTime = elapsedTime;
		this.InvolvedItemIds = involvedItemIds;
	}

	/// <summary>
	/// Computes hash code for ProcessCancelledEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.ProcessId == default(Int32) ? 0 : this.ProcessId.GetHashCode()) + 
			(this.ProcessType == default(global::Evrino.MadDogs.Game.Components.Strategy.ProcessType) ? 0 : this.ProcessType.GetHashCode()) + 
			(this.ProcessStartTime == default(Int64) ? 0 : this.ProcessStartTime.GetHashCode()) + 
			(this.ProcessEndTime == default(Int64) ? 0 : this.ProcessEndTime.GetHashCode()) + 
			(this.Duration == default(Int64) ? 0 : this.Duration.GetHashCode()) + 
			(this.ElapsedTime == default(Int64) ? 0 : this.ElapsedTime.GetHashCode()) + 
			(this.InvolvedItemIds == default(Int32[]) ? 0 : this.InvolvedItemIds.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as ProcessCancelledEvent);
	}
	
	/// <summary>
	/// Compares ProcessCancelledEvent to another ProcessCancelledEvent
	/// </summary>
	public Boolean Equals(ProcessCancelledEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.ProcessId, other.ProcessId) && 
			object.Equals(this.ProcessType, other.ProcessType) && 
			object.Equals(this.ProcessStartTime, other.ProcessStartTime) && 
			object.Equals(this.ProcessEndTime, other.ProcessEndTime) && 
			object.Equals(this.Duration, other.Duration) && 
			object.Equals(this.ElapsedTime, other.ElapsedTime) && 
			object.Equals(this.InvolvedItemIds, other.InvolvedItemIds)
		;
	}

	/// <summary>
	/// Converts ProcessCancelledEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"ProcessCancelledEvent" +
			", ProcessId: " + this.ProcessId.ToString() +
			", ProcessType: " + this.ProcessType.ToString() +
			", ProcessStartTime: " + this.ProcessStartTime.ToString() +
			", ProcessEndTime: " + this.ProcessEndTime.ToString() +
			", Duration: " + this.Duration.ToString() +
			", ElapsedTime: " + this.ElapsedTime.ToString() +
			", InvolvedItemIds: " + (this.InvolvedItemIds != null ? String.Join(", ", Array.ConvertAll(this.InvolvedItemIds, v => Convert.ToString(v))) : "<null>") + "" +
		""; 
	}
}
/// <summary>
/// An event indicated ProcessBoosted event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class ProcessBoostedEvent : IEvent, IEquatable<ProcessBoostedEvent>, ITrackedEvent {
	/// <summary>
	/// ProcessId
	/// </summary>
	public Int32 ProcessId { get; set; }
	/// <summary>
	/// ProcessType
	/// </summary>
	public global::Evrino.MadDogs.Game.Components.Strategy.ProcessType ProcessType { get; set; }
	/// <summary>
	/// ProcessStartTime
	/// </summary>
	public Int64 ProcessStartTime { get; set; }
	/// <summary>
	/// ProcessEndTime
	/// </summary>
	public Int64 ProcessEndTime { get; set; }
	/// <summary>
	/// CurrentTime
	/// </summary>
	public Int64 CurrentTime { get; set; }
	/// <summary>
	/// ReducedTime
	/// </summary>
	public Int64 ReducedTime { get; set; }
	/// <summary>
	/// InvolvedItemIds
	/// </summary>
	public Int32[] InvolvedItemIds { get; set; }
	/// <summary>
	/// IsFree
	/// </summary>
	public Boolean IsFree { get; set; }
	
	/// <summary>
	/// Initializes a new instance of ProcessBoostedEvent
	/// </summary>
	public ProcessBoostedEvent() {}
	
	/// <summary>
	/// Initializes a new instance of ProcessBoostedEvent
	/// </summary>
	public ProcessBoostedEvent(Int32 processId, global::Evrino.MadDogs.Game.Components.Strategy.ProcessType processType, Int64 processStartTime, Int64 processEndTime, Int64 currentTime, Int64 reducedTime, Int32[] involvedItemIds, Boolean isFree) {
		this.ProcessId = processId;
		this.ProcessType = processType;
		this.ProcessStartTime = processStartTime;
		this.ProcessEndTime = processEndTime;
		this.CurrentTime = currentTime;
		this.ReducedTime = reducedTime;
		this.InvolvedItemIds = involvedItemIds;
		this.IsFree = isFree;
	}

	/// <summary>
	/// Computes hash code for ProcessBoostedEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.ProcessId == default(Int32) ? 0 : this.ProcessId.GetHashCode()) + 
			(this.ProcessType == default(global::Evrino.MadDogs.Game.Components.Strategy.ProcessType) ? 0 : this.ProcessType.GetHashCode()) + 
			(this.ProcessStartTime == default(Int64) ? 0 : this.ProcessStartTime.GetHashCode()) + 
			(this.ProcessEndTime == default(Int64) ? 0 : this.ProcessEndTime.GetHashCode()) + 
			(this.CurrentTime == default(Int64) ? 0 : this.CurrentTime.GetHashCode()) + 
			(this.ReducedTime == default(Int64) ? 0 : this.ReducedTime.GetHashCode()) + 
			(this.InvolvedItemIds == default(Int32[]) ? 0 : this.InvolvedItemIds.GetHashCode()) + 
			(this.IsFree == default(Boolean) ? 0 : this.IsFree.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as ProcessBoostedEvent);
	}
	
	/// <summary>
	/// Compares ProcessBoostedEvent to another ProcessBoostedEvent
	/// </summary>
	public Boolean Equals(ProcessBoostedEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.ProcessId, other.ProcessId) && 
			object.Equals(this.ProcessType, other.ProcessType) && 
			object.Equals(this.ProcessStartTime, other.ProcessStartTime) && 
			object.Equals(this.ProcessEndTime, other.ProcessEndTime) && 
			object.Equals(this.CurrentTime, other.CurrentTime) && 
			object.Equals(this.ReducedTime, other.ReducedTime) && 
			object.Equals(this.InvolvedItemIds, other.InvolvedItemIds) && 
			object.Equals(this.IsFree, other.IsFree)
		;
	}

	/// <summary>
	/// Converts ProcessBoostedEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"ProcessBoostedEvent" +
			", ProcessId: " + this.ProcessId.ToString() +
			", ProcessType: " + this.ProcessType.ToString() +
			", ProcessStartTime: " + this.ProcessStartTime.ToString() +
			", ProcessEndTime: " + this.ProcessEndTime.ToString() +
			", CurrentTime: " + this.CurrentTime.ToString() +
			", ReducedTime: " + this.ReducedTime.ToString() +
			", InvolvedItemIds: " + (this.InvolvedItemIds != null ? String.Join(", ", Array.ConvertAll(this.InvolvedItemIds, v => Convert.ToString(v))) : "<null>") + "" +
			", IsFree: " + this.IsFree.ToString() +
		""; 
	}
}
/// <summary>
/// An event indicated CaseOpeningProcessStarted event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class CaseOpeningProcessStartedEvent : IEvent, IEquatable<CaseOpeningProcessStartedEvent> {
	/// <summary>
	/// CaseItemId
	/// </summary>
	public Int32 CaseItemId { get; set; }
	/// <summary>
	/// CaseTemplateId
	/// </summary>
	public String CaseTemplateId { get; set; }
	/// <summary>
	/// ProcessId
	/// </summary>
	public Int32 ProcessId { get; set; }
	/// <summary>
	/// Duration
	/// </summary>
	public Int64 Duration { get; set; }
	
	/// <summary>
	/// Initializes a new instance of CaseOpeningProcessStartedEvent
	/// </summary>
	public CaseOpeningProcessStartedEvent() {}
	
	/// <summary>
	/// Initializes a new instance of CaseOpeningProcessStartedEvent
	/// </summary>
	public CaseOpeningProcessStartedEvent(Int32 caseItemId, String caseTemplateId, Int32 processId, Int64 duration) {
		this.CaseItemId = caseItemId;
		this.CaseTemplateId = caseTemplateId;
		this.ProcessId = processId;
		this.Duration = duration;
	}

	/// <summary>
	/// Computes hash code for CaseOpeningProcessStartedEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.CaseItemId == default(Int32) ? 0 : this.CaseItemId.GetHashCode()) + 
			(this.CaseTemplateId == default(String) ? 0 : this.CaseTemplateId.GetHashCode()) + 
			(this.ProcessId == default(Int32) ? 0 : this.ProcessId.GetHashCode()) + 
			(this.Duration == default(Int64) ? 0 : this.Duration.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as CaseOpeningProcessStartedEvent);
	}
	
	/// <summary>
	/// Compares CaseOpeningProcessStartedEvent to another CaseOpeningProcessStartedEvent
	/// </summary>
	public Boolean Equals(CaseOpeningProcessStartedEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.CaseItemId, other.CaseItemId) && 
			object.Equals(this.CaseTemplateId, other.CaseTemplateId) && 
			object.Equals(this.ProcessId, other.ProcessId) && 
			object.Equals(this.Duration, other.Duration)
		;
	}

	/// <summary>
	/// Converts CaseOpeningProcessStartedEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"CaseOpeningProcessStartedEvent" +
			", CaseItemId: " + this.CaseItemId.ToString() +
			", CaseTemplateId: " + this.CaseTemplateId +
			", ProcessId: " + this.ProcessId.ToString() +
			", Duration: " + this.Duration.ToString() +
		""; 
	}
}
/// <summary>
/// An event indicated CaseOpeningProcessFinished event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class CaseOpeningProcessFinishedEvent : IEvent, IEquatable<CaseOpeningProcessFinishedEvent> {
	/// <summary>
	/// CaseItemId
	/// </summary>
	public Int32 CaseItemId { get; set; }
	/// <summary>
	/// CaseTemplateId
	/// </summary>
	public String CaseTemplateId { get; set; }
	/// <summary>
	/// ProcessId
	/// </summary>
	public Int32 ProcessId { get; set; }
	/// <summary>
	/// Duration
	/// </summary>
	public Int64 Duration { get; set; }
	/// <summary>
	/// IsBoosted
	/// </summary>
	public Boolean IsBoosted { get; set; }
	/// <summary>
	/// Content
	/// </summary>
	public ItemsWithQuantity Content { get; set; }
	
	/// <summary>
	/// Initializes a new instance of CaseOpeningProcessFinishedEvent
	/// </summary>
	public CaseOpeningProcessFinishedEvent() {}
	
	/// <summary>
	/// Initializes a new instance of CaseOpeningProcessFinishedEvent
	/// </summary>
	public CaseOpeningProcessFinishedEvent(Int32 caseItemId, String caseTemplateId, Int32 processId, Int64 duration, Boolean isBoosted, ItemsWithQuantity content) {
		this.CaseItemId = caseItemId;
		this.CaseTemplateId = caseTemplateId;
		this.ProcessId = processId;
		this.Duration = duration;
		this.IsBoosted = isBoosted;
		this.Content = content;
	}

	/// <summary>
	/// Computes hash code for CaseOpeningProcessFinishedEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.CaseItemId == default(Int32) ? 0 : this.CaseItemId.GetHashCode()) + 
			(this.CaseTemplateId == default(String) ? 0 : this.CaseTemplateId.GetHashCode()) + 
			(this.ProcessId == default(Int32) ? 0 : this.ProcessId.GetHashCode()) + 
			(this.Duration == default(Int64) ? 0 : this.Duration.GetHashCode()) + 
			(this.IsBoosted == default(Boolean) ? 0 : this.IsBoosted.GetHashCode()) + 
			(this.Content == default(ItemsWithQuantity) ? 0 : this.Content.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as CaseOpeningProcessFinishedEvent);
	}
	
	/// <summary>
	/// Compares CaseOpeningProcessFinishedEvent to another CaseOpeningProcessFinishedEvent
	/// </summary>
	public Boolean Equals(CaseOpeningProcessFinishedEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.CaseItemId, other.CaseItemId) && 
			object.Equals(this.CaseTemplateId, other.CaseTemplateId) && 
			object.Equals(this.ProcessId, other.ProcessId) && 
			object.Equals(this.Duration, other.Duration) && 
			object.Equals(this.IsBoosted, other.IsBoosted) && 
			object.Equals(this.Content, other.Content)
		;
	}

	/// <summary>
	/// Converts CaseOpeningProcessFinishedEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"CaseOpeningProcessFinishedEvent" +
			", CaseItemId: " + this.CaseItemId.ToString() +
			", CaseTemplateId: " + this.CaseTemplateId +
			", ProcessId: " + this.ProcessId.ToString() +
			", Duration: " + this.Duration.ToString() +
			", IsBoosted: " + this.IsBoosted.ToString() +
			", Content: " + this.Content?.ToString() +
		""; 
	}
}
/// <summary>
/// An event indicated TalentTrainingProcessStarted event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class TalentTrainingProcessStartedEvent : IEvent, IEquatable<TalentTrainingProcessStartedEvent> {
	/// <summary>
	/// PlaycardItemId
	/// </summary>
	public Int32 PlaycardItemId { get; set; }
	/// <summary>
	/// PlaycardTemplateId
	/// </summary>
	public String PlaycardTemplateId { get; set; }
	/// <summary>
	/// ProcessId
	/// </summary>
	public Int32 ProcessId { get; set; }
	/// <summary>
	/// Duration
	/// </summary>
	public Int64 Duration { get; set; }
	/// <summary>
	/// TalentTemplateId
	/// </summary>
	public String TalentTemplateId { get; set; }
	/// <summary>
	/// TalentNumber
	/// </summary>
	public Int32 TalentNumber { get; set; }
	
	/// <summary>
	/// Initializes a new instance of TalentTrainingProcessStartedEvent
	/// </summary>
	public TalentTrainingProcessStartedEvent() {}
	
	/// <summary>
	/// Initializes a new instance of TalentTrainingProcessStartedEvent
	/// </summary>
	public TalentTrainingProcessStartedEvent(Int32 playcardItemId, String playcardTemplateId, Int32 processId, Int64 duration, String talentTemplateId, Int32 talentNumber) {
		this.PlaycardItemId = playcardItemId;
		this.PlaycardTemplateId = playcardTemplateId;
		this.ProcessId = processId;
		this.Duration = duration;
		this.TalentTemplateId = talentTemplateId;
		this.TalentNumber = talentNumber;
	}

	/// <summary>
	/// Computes hash code for TalentTrainingProcessStartedEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.PlaycardItemId == default(Int32) ? 0 : this.PlaycardItemId.GetHashCode()) + 
			(this.PlaycardTemplateId == default(String) ? 0 : this.PlaycardTemplateId.GetHashCode()) + 
			(this.ProcessId == default(Int32) ? 0 : this.ProcessId.GetHashCode()) + 
			(this.Duration == default(Int64) ? 0 : this.Duration.GetHashCode()) + 
			(this.TalentTemplateId == default(String) ? 0 : this.TalentTemplateId.GetHashCode()) + 
			(this.TalentNumber == default(Int32) ? 0 : this.TalentNumber.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as TalentTrainingProcessStartedEvent);
	}
	
	/// <summary>
	/// Compares TalentTrainingProcessStartedEvent to another TalentTrainingProcessStartedEvent
	/// </summary>
	public Boolean Equals(TalentTrainingProcessStartedEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.PlaycardItemId, other.PlaycardItemId) && 
			object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && 
			object.Equals(this.ProcessId, other.ProcessId) && 
			object.Equals(this.Duration, other.Duration) && 
			object.Equals(this.TalentTemplateId, other.TalentTemplateId) && 
			object.Equals(this.TalentNumber, other.TalentNumber)
		;
	}

	/// <summary>
	/// Converts TalentTrainingProcessStartedEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"TalentTrainingProcessStartedEvent" +
			", PlaycardItemId: " + this.PlaycardItemId.ToString() +
			", PlaycardTemplateId: " + this.PlaycardTemplateId +
			", ProcessId: " + this.ProcessId.ToString() +
			", Duration: " + this.Duration.ToString() +
			", TalentTemplateId: " + this.TalentTemplateId +
			", TalentNumber: " + this.TalentNumber.ToString() +
		""; 
	}
}
/// <summary>
/// An event indicated TalentTrainingProcessFinished event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class TalentTrainingProcessFinishedEvent : IEvent, IEquatable<TalentTrainingProcessFinishedEvent> {
	/// <summary>
	/// PlaycardItemId
	/// </summary>
	public Int32 PlaycardItemId { get; set; }
	/// <summary>
	/// PlaycardTemplateId
	/// </summary>
	public String PlaycardTemplateId { get; set; }
	/// <summary>
	/// ProcessId
	/// </summary>
	public Int32 ProcessId { get; set; }
	/// <summary>
	/// Duration
	/// </summary>
	public Int64 Duration { get; set; }
	/// <summary>
	/// IsBoosted
	/// </summary>
	public Boolean IsBoosted { get; set; }
	/// <summary>
	/// TalentTemplateId
	/// </summary>
	public String TalentTemplateId { get; set; }
	/// <summary>
	/// TalentNumber
	/// </summary>
	public Int32 TalentNumber { get; set; }
	
	/// <summary>
	/// Initializes a new instance of TalentTrainingProcessFinishedEvent
	/// </summary>
	public TalentTrainingProcessFinishedEvent() {}
	
	/// <summary>
	/// Initializes a new instance of TalentTrainingProcessFinishedEvent
	/// </summary>
	public TalentTrainingProcessFinishedEvent(Int32 playcardItemId, String playcardTemplateId, Int32 processId, Int64 duration, Boolean isBoosted, String talentTemplateId, Int32 talentNumber) {
		this.PlaycardItemId = playcardItemId;
		this.PlaycardTemplateId = playcardTemplateId;
		this.ProcessId = processId;
		this.Duration = duration;
		this.IsBoosted = isBoosted;
		this.TalentTemplateId = talentTemplateId;
		this.TalentNumber = talentNumber;
	}

	/// <summary>
	/// Computes hash code for TalentTrainingProcessFinishedEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.PlaycardItemId == default(Int32) ? 0 : this.PlaycardItemId.GetHashCode()) + 
			(this.PlaycardTemplateId == default(String) ? 0 : this.PlaycardTemplateId.GetHashCode()) + 
			(this.ProcessId == default(Int32) ? 0 : this.ProcessId.GetHashCode()) + 
			(this.Duration == default(Int64) ? 0 : this.Duration.GetHashCode()) + 
			(this.IsBoosted == default(Boolean) ? 0 : this.IsBoosted.GetHashCode()) + 
			(this.TalentTemplateId == default(String) ? 0 : this.TalentTemplateId.GetHashCode()) + 
			(this.TalentNumber == default(Int32) ? 0 : this.TalentNumber.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as TalentTrainingProcessFinishedEvent);
	}
	
	/// <summary>
	/// Compares TalentTrainingProcessFinishedEvent to another TalentTrainingProcessFinishedEvent
	/// </summary>
	public Boolean Equals(TalentTrainingProcessFinishedEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.PlaycardItemId, other.PlaycardItemId) && 
			object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && 
			object.Equals(this.ProcessId, other.ProcessId) && 
			object.Equals(this.Duration, other.Duration) && 
			object.Equals(this.IsBoosted, other.IsBoosted) && 
			object.Equals(this.TalentTemplateId, other.TalentTemplateId) && 
			object.Equals(this.TalentNumber, other.TalentNumber)
		;
	}

	/// <summary>
	/// Converts TalentTrainingProcessFinishedEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"TalentTrainingProcessFinishedEvent" +
			", PlaycardItemId: " + this.PlaycardItemId.ToString() +
			", PlaycardTemplateId: " + this.PlaycardTemplateId +
			", ProcessId: " + this.ProcessId.ToString() +
			", Duration: " + this.Duration.ToString() +
			", IsBoosted: " + this.IsBoosted.ToString() +
			", TalentTemplateId: " + this.TalentTemplateId +
			", TalentNumber: " + this.TalentNumber.ToString() +
		""; 
	}
}
/// <summary>
/// An event indicated TalentTrainingComplete event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class TalentTrainingCompleteEvent : IEvent, IEquatable<TalentTrainingCompleteEvent> {
	/// <summary>
	/// PlaycardItemId
	/// </summary>
	public Int32 PlaycardItemId { get; set; }
	/// <summary>
	/// PlaycardTemplateId
	/// </summary>
	public String PlaycardTemplateId { get; set; }
	/// <summary>
	/// TalentTemplateId
	/// </summary>
	public String TalentTemplateId { get; set; }
	/// <summary>
	/// TalentNumber
	/// </summary>
	public Int32 TalentNumber { get; set; }
	
	/// <summary>
	/// Initializes a new instance of TalentTrainingCompleteEvent
	/// </summary>
	public TalentTrainingCompleteEvent() {}
	
	/// <summary>
	/// Initializes a new instance of TalentTrainingCompleteEvent
	/// </summary>
	public TalentTrainingCompleteEvent(Int32 playcardItemId, String playcardTemplateId, String talentTemplateId, Int32 talentNumber) {
		this.PlaycardItemId = playcardItemId;
		this.PlaycardTemplateId = playcardTemplateId;
		this.TalentTemplateId = talentTemplateId;
		this.TalentNumber = talentNumber;
	}

	/// <summary>
	/// Computes hash code for TalentTrainingCompleteEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.PlaycardItemId == default(Int32) ? 0 : this.PlaycardItemId.GetHashCode()) + 
			(this.PlaycardTemplateId == default(String) ? 0 : this.PlaycardTemplateId.GetHashCode()) + 
			(this.TalentTemplateId == default(String) ? 0 : this.TalentTemplateId.GetHashCode()) + 
			(this.TalentNumber == default(Int32) ? 0 : this.TalentNumber.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as TalentTrainingCompleteEvent);
	}
	
	/// <summary>
	/// Compares TalentTrainingCompleteEvent to another TalentTrainingCompleteEvent
	/// </summary>
	public Boolean Equals(TalentTrainingCompleteEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.PlaycardItemId, other.PlaycardItemId) && 
			object.Equals(this.PlaycardTemplateId, other.PlaycardTemplateId) && 
			object.Equals(this.TalentTemplateId, other.TalentTemplateId) && 
			object.Equals(this.TalentNumber, other.TalentNumber)
		;
	}

	/// <summary>
	/// Converts TalentTrainingCompleteEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"TalentTrainingCompleteEvent" +
			", PlaycardItemId: " + this.PlaycardItemId.ToString() +
			", PlaycardTemplateId: " + this.PlaycardTemplateId +
			", TalentTemplateId: " + this.TalentTemplateId +
			", TalentNumber: " + this.TalentNumber.ToString() +
		""; 
	}
}
/// <summary>
/// An event indicated FreeUtilityItemUpdated event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class FreeUtilityItemUpdatedEvent : IEvent, IEquatable<FreeUtilityItemUpdatedEvent> {
	/// <summary>
	/// OldUtilityItemTemplateId
	/// </summary>
	public String OldUtilityItemTemplateId { get; set; }
	/// <summary>
	/// OldUtilityItemUsedCount
	/// </summary>
	public Int32 OldUtilityItemUsedCount { get; set; }
	/// <summary>
	/// NewUtilityItemTemplateId
	/// </summary>
	public String NewUtilityItemTemplateId { get; set; }
	
	/// <summary>
	/// Initializes a new instance of FreeUtilityItemUpdatedEvent
	/// </summary>
	public FreeUtilityItemUpdatedEvent() {}
	
	/// <summary>
	/// Initializes a new instance of FreeUtilityItemUpdatedEvent
	/// </summary>
	public FreeUtilityItemUpdatedEvent(String oldUtilityItemTemplateId, Int32 oldUtilityItemUsedCount, String newUtilityItemTemplateId) {
		this.OldUtilityItemTemplateId = oldUtilityItemTemplateId;
		this.OldUtilityItemUsedCount = oldUtilityItemUsedCount;
		this.NewUtilityItemTemplateId = newUtilityItemTemplateId;
	}

	/// <summary>
	/// Computes hash code for FreeUtilityItemUpdatedEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.OldUtilityItemTemplateId == default(String) ? 0 : this.OldUtilityItemTemplateId.GetHashCode()) + 
			(this.OldUtilityItemUsedCount == default(Int32) ? 0 : this.OldUtilityItemUsedCount.GetHashCode()) + 
			(this.NewUtilityItemTemplateId == default(String) ? 0 : this.NewUtilityItemTemplateId.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as FreeUtilityItemUpdatedEvent);
	}
	
	/// <summary>
	/// Compares FreeUtilityItemUpdatedEvent to another FreeUtilityItemUpdatedEvent
	/// </summary>
	public Boolean Equals(FreeUtilityItemUpdatedEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.OldUtilityItemTemplateId, other.OldUtilityItemTemplateId) && 
			object.Equals(this.OldUtilityItemUsedCount, other.OldUtilityItemUsedCount) && 
			object.Equals(this.NewUtilityItemTemplateId, other.NewUtilityItemTemplateId)
		;
	}

	/// <summary>
	/// Converts FreeUtilityItemUpdatedEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"FreeUtilityItemUpdatedEvent" +
			", OldUtilityItemTemplateId: " + this.OldUtilityItemTemplateId +
			", OldUtilityItemUsedCount: " + this.OldUtilityItemUsedCount.ToString() +
			", NewUtilityItemTemplateId: " + this.NewUtilityItemTemplateId +
		""; 
	}
}
/// <summary>
/// An event indicated EventTrackerCounterChanged event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class EventTrackerCounterChangedEvent : IEvent, IEquatable<EventTrackerCounterChangedEvent> {
	/// <summary>
	/// EventTrackerId
	/// </summary>
	public String EventTrackerId { get; set; }
	/// <summary>
	/// OldValue
	/// </summary>
	public Int64 OldValue { get; set; }
	/// <summary>
	/// NewValue
	/// </summary>
	public Int64 NewValue { get; set; }
	
	/// <summary>
	/// Initializes a new instance of EventTrackerCounterChangedEvent
	/// </summary>
	public EventTrackerCounterChangedEvent() {}
	
	/// <summary>
	/// Initializes a new instance of EventTrackerCounterChangedEvent
	/// </summary>
	public EventTrackerCounterChangedEvent(String eventTrackerId, Int64 oldValue, Int64 newValue) {
		this.EventTrackerId = eventTrackerId;
		this.OldValue = oldValue;
		this.NewValue = newValue;
	}

	/// <summary>
	/// Computes hash code for EventTrackerCounterChangedEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.EventTrackerId == default(String) ? 0 : this.EventTrackerId.GetHashCode()) + 
			(this.OldValue == default(Int64) ? 0 : this.OldValue.GetHashCode()) + 
			(this.NewValue == default(Int64) ? 0 : this.NewValue.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as EventTrackerCounterChangedEvent);
	}
	
	/// <summary>
	/// Compares EventTrackerCounterChangedEvent to another EventTrackerCounterChangedEvent
	/// </summary>
	public Boolean Equals(EventTrackerCounterChangedEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.EventTrackerId, other.EventTrackerId) && 
			object.Equals(this.OldValue, other.OldValue) && 
			object.Equals(this.NewValue, other.NewValue)
		;
	}

	/// <summary>
	/// Converts EventTrackerCounterChangedEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"EventTrackerCounterChangedEvent" +
			", EventTrackerId: " + this.EventTrackerId +
			", OldValue: " + this.OldValue.ToString() +
			", NewValue: " + this.NewValue.ToString() +
		""; 
	}
}
/// <summary>
/// An event indicated AchievementProgressChanged event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class AchievementProgressChangedEvent : IEvent, IEquatable<AchievementProgressChangedEvent> {
	/// <summary>
	/// AchievementId
	/// </summary>
	public String AchievementId { get; set; }
	/// <summary>
	/// Progress
	/// </summary>
	public Single Progress { get; set; }
	/// <summary>
	/// CounterValue
	/// </summary>
	public Int32 CounterValue { get; set; }
	/// <summary>
	/// CountToComplete
	/// </summary>
	public Int32 CountToComplete { get; set; }
	
	/// <summary>
	/// Initializes a new instance of AchievementProgressChangedEvent
	/// </summary>
	public AchievementProgressChangedEvent() {}
	
	/// <summary>
	/// Initializes a new instance of AchievementProgressChangedEvent
	/// </summary>
	public AchievementProgressChangedEvent(String achievementId, Single progress, Int32 counterValue, Int32 countToComplete) {
		this.AchievementId = achievementId;
		this.Progress = progress;
		this.CounterValue = counterValue;
		this.CountToComplete = countToComplete;
	}

	/// <summary>
	/// Computes hash code for AchievementProgressChangedEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.AchievementId == default(String) ? 0 : this.AchievementId.GetHashCode()) + 
			(this.Progress == default(Single) ? 0 : this.Progress.GetHashCode()) + 
			(this.CounterValue == default(Int32) ? 0 : this.CounterValue.GetHashCode()) + 
			(this.CountToComplete == default(Int32) ? 0 : this.CountToComplete.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as AchievementProgressChangedEvent);
	}
	
	/// <summary>
	/// Compares AchievementProgressChangedEvent to another AchievementProgressChangedEvent
	/// </summary>
	public Boolean Equals(AchievementProgressChangedEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.AchievementId, other.AchievementId) && 
			object.Equals(this.Progress, other.Progress) && 
			object.Equals(this.CounterValue, other.CounterValue) && 
			object.Equals(this.CountToComplete, other.CountToComplete)
		;
	}

	/// <summary>
	/// Converts AchievementProgressChangedEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"AchievementProgressChangedEvent" +
			", AchievementId: " + this.AchievementId +
			", Progress: " + this.Progress.ToString() +
			", CounterValue: " + this.CounterValue.ToString() +
			", CountToComplete: " + this.CountToComplete.ToString() +
		""; 
	}
}
/// <summary>
/// An event indicated AchievementComplete event
/// </summary>
[GeneratedCode("Evrino.MadDogs", "")]
public sealed class AchievementCompleteEvent : IEvent, IEquatable<AchievementCompleteEvent> {
	/// <summary>
	/// AchievementId
	/// </summary>
	public String AchievementId { get; set; }
	/// <summary>
	/// Counter
	/// </summary>
	public Int32 Counter { get; set; }
	/// <summary>
	/// CountToComplete
	/// </summary>
	public Int32 CountToComplete { get; set; }
	
	/// <summary>
	/// Initializes a new instance of AchievementCompleteEvent
	/// </summary>
	public AchievementCompleteEvent() {}
	
	/// <summary>
	/// Initializes a new instance of AchievementCompleteEvent
	/// </summary>
	public AchievementCompleteEvent(String achievementId, Int32 counter, Int32 countToComplete) {
		this.AchievementId = achievementId;
		this.Counter = counter;
		this.CountToComplete = countToComplete;
	}

	/// <summary>
	/// Computes hash code for AchievementCompleteEvent
	/// </summary>
	public override Int32 GetHashCode() {
		return
			(this.AchievementId == default(String) ? 0 : this.AchievementId.GetHashCode()) + 
			(this.Counter == default(Int32) ? 0 : this.Counter.GetHashCode()) + 
			(this.CountToComplete == default(Int32) ? 0 : this.CountToComplete.GetHashCode())
		;
	}
	
	/// <summary>
	/// Compares object to another object
	/// </summary>
	public override Boolean Equals(Object value) {
		return this.Equals(value as AchievementCompleteEvent);
	}
	
	/// <summary>
	/// Compares AchievementCompleteEvent to another AchievementCompleteEvent
	/// </summary>
	public Boolean Equals(AchievementCompleteEvent other) {
		if (other == null) return false;
		if ( object.ReferenceEquals(this, other) ) return true;
		return
			object.Equals(this.AchievementId, other.AchievementId) && 
			object.Equals(this.Counter, other.Counter) && 
			object.Equals(this.CountToComplete, other.CountToComplete)
		;
	}

	/// <summary>
	/// Converts AchievementCompleteEvent object to string
	/// </summary>
	public override string ToString() {
		return 
			"AchievementCompleteEvent" +
			", AchievementId: " + this.AchievementId +
			", Counter: " + this.Counter.ToString() +
			", CountToComplete: " + this.CountToComplete.ToString() +
		""; 
	}
}
}
