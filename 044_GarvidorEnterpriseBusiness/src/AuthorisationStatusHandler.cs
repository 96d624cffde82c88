/*
 * Keeps an assessment's authorisation status in step with edits to its document. The constructor
 * fills a second AssessmentDocument from the edited one. The rules read the starting status from
 * that second document and write the new status to the live one. Entity events, whether direct or
 * from a mail, are routed by runtime type to private handlers. Because the rules compare against
 * the starting status, a later event can undo an earlier one.
 */
using System;
using System.Collections;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Configuration;

namespace Garvidor.Enterprise.Business
{
	public class AuthorisationStatusHandler
	{
		/// <summary>
		/// Filled once in the constructor and never written afterwards here; the Original
		/// properties read it.
		/// </summary>
		private AssessmentDocument m_AssessmentDocument = null;
		private AssessmentDocument m_documentBeingUpdated = null;
		//Mail can change status but it can do it multiple times
		//as different entities can be updated... just one such update we need
		//this flag indicates that we have already handled event from particular mail
		//and prevents handling it multiple times
		private System.Collections.Hashtable m_mailStatusHandled = null;

		private Assessment OriginalAssessment
		{
			get {return m_AssessmentDocument.Root as Assessment;}
		}

		/// <summary>
		/// An assessment with no Authorisation entity counts as NotAuthorised, so the switches
		/// below always get a value.
		/// </summary>
		private AuthorisationStatusEnum OriginalAuthStatus
		{
			get
			{
				AuthorisationStatusEnum authStatus = AuthorisationStatusEnum.NotAuthorised;

				if (OriginalAssessment.Authorisation != null)
					authStatus = OriginalAssessment.Authorisation.AuthorisationStatus;


				return authStatus;
			}
		}

		private Assessment CurrentAssessment
		{
			get {return m_documentBeingUpdated.Root as Assessment;}
		}

		private AuthorisationStatusEnum CurrentAuthStatus
		{
			get
			{
				AuthorisationStatusEnum authStatus = AuthorisationStatusEnum.NotAuthorised;

				if (CurrentAssessment.Authorisation != null) 
					authStatus = CurrentAssessment.Authorisation.AuthorisationStatus;


				return authStatus;
			}
			// Adds an Authorisation entity through AddAssociated when none exists; the getter's
			// NotAuthorised default is not stored until a set happens.
			set 
			{
				Authorisation authorisation= CurrentAssessment.Authorisation;

				if(authorisation== null)
					authorisation= CurrentAssessment.AddAssociated("Authorisation") as Authorisation;

				authorisation.AuthorisationStatus = value;
			}
		}

		/// <summary>
		/// Pass a non-null document: with null, every field stays null and later calls fail on
		/// them.
		/// </summary>
		public AuthorisationStatusHandler(AssessmentDocument documentBeingUpdated)
		{
			try
			{
				if(documentBeingUpdated != null)
				{
					//taking copy of the original document
					//if original was null it will also help in avoiding
					//exceptions at check points
					m_AssessmentDocument= new AssessmentDocument();

					m_AssessmentDocument.DeepCopyFrom(documentBeingUpdated, DeepCopyFlags.All);
					m_documentBeingUpdated= documentBeingUpdated;
					m_mailStatusHandled = new Hashtable();
				}
			}
			catch (Exception ex)
			{
				throw new AssessmentServiceCommonException(ex);
			}
		}

		public void AssessmentCalculated()
		{
			try
			{
				// Reads the current status, not the starting one, so only Open moves to Calculated
				// and every other status stays.
				if (CurrentAuthStatus == AuthorisationStatusEnum.Open)
					CurrentAuthStatus = AuthorisationStatusEnum.Calculated;
			}
			catch (Exception ex)
			{
				throw new AssessmentServiceCommonException(ex);
			}
		}

		public void AuthorisationMessageCreated()
		{
			try
			{
				// Any of these eight starting statuses becomes Authorized, whatever the current
				// status has become meanwhile.
				switch (OriginalAuthStatus)
				{
					case AuthorisationStatusEnum.AuthDeferred:
					case AuthorisationStatusEnum.Authorized:
					case AuthorisationStatusEnum.NotAuthorised:
					case AuthorisationStatusEnum.Open:
					case AuthorisationStatusEnum.Calculated:
					case AuthorisationStatusEnum.RatesChanged:
					case AuthorisationStatusEnum.TotalLoss:
					case AuthorisationStatusEnum.AuthPending:
						CurrentAuthStatus = AuthorisationStatusEnum.Authorized;
						break;
					case AuthorisationStatusEnum.AuthAccepted:
					case AuthorisationStatusEnum.AuthRejected:
					case AuthorisationStatusEnum.TotalLossAccepted:
					case AuthorisationStatusEnum.TotalLossRejected:
					case AuthorisationStatusEnum.AuthPendingAccepted:
					case AuthorisationStatusEnum.AuthPendingRejected:
					// Accepted, rejected and unlisted statuses throw; the catch below catches that
					// throw too and wraps it again.
					default:
						throw new AssessmentServiceCommonException("Unknown Original Auth Status: " + OriginalAuthStatus.ToString());
				}
			}
			catch (Exception ex)
			{
				throw new AssessmentServiceCommonException(ex);
			}
		}

		private void RatesChanged(Rate newValue)
		{
			try
			{
				// Only a start of Authorized or AuthDeferred drops to RatesChanged; Vehicle, Model
				// and DamageEstimate changes share this rule.
				if (OriginalAuthStatus == AuthorisationStatusEnum.Authorized || OriginalAuthStatus == AuthorisationStatusEnum.AuthDeferred)
					CurrentAuthStatus = AuthorisationStatusEnum.RatesChanged;
			}
			catch (Exception ex)
			{
				throw new AssessmentServiceCommonException(ex);
			}
		}

		private void SalvageChanged(Salvage newSalvage)
		{
			try
			{
				// True when the salvage is not a total loss: the SalvageCategory attribute has no
				// value, or the category is NoTotalLoss or ManuallyRepaired.
				if (
					!(newSalvage.Attributes["SalvageCategory"].Value != null && newSalvage.SalvageCategory != SalvageCategoryEnum.NoTotalLoss)
					|| newSalvage.SalvageCategory == SalvageCategoryEnum.ManuallyRepaired)
				{
					// Clearing a total loss: AuthDeferred becomes Calculated, and Open becomes
					// Calculated only if a damage estimate exists and has been calculated;
					// otherwise the starting status returns. Example: start Authorized, set a
					// total-loss category (AuthDeferred), then set NoTotalLoss, and the status is
					// Authorized again.
					if (OriginalAuthStatus == AuthorisationStatusEnum.AuthDeferred)
						CurrentAuthStatus = AuthorisationStatusEnum.Calculated;
					else if (OriginalAuthStatus == AuthorisationStatusEnum.Open)
					{
						//notification created for value = TL was changing auth status 
						//which was CALCULATED to OPEN (which is incorrect)
						if ( 
							(CurrentAssessment.DamageEstimate != null) && 
							(AssessmentServiceCommon.AssessmentHasBeenCalculated(CurrentAssessment)) 
							)
							CurrentAuthStatus= AuthorisationStatusEnum.Calculated;
						else
							CurrentAuthStatus= AuthorisationStatusEnum.Open;
					}
					else
						CurrentAuthStatus = OriginalAuthStatus;
				}
				else
				{
                    #region Total Loss Message Removed from the Document after marking vehicle TL and then Non TL.
                    // With DisableTotalLossAuthStatus true, a total loss leaves the status
                    // untouched; an absent setting counts as false.
                    if (!ConfigManager.GetBoolean("DisableTotalLossAuthStatus", false))
                    {
                        switch (OriginalAuthStatus)
                        {
                            case AuthorisationStatusEnum.NotAuthorised:
                            case AuthorisationStatusEnum.Open:
                            case AuthorisationStatusEnum.Calculated:
                            case AuthorisationStatusEnum.AuthDeferred:
                            case AuthorisationStatusEnum.Authorized:
                            case AuthorisationStatusEnum.RatesChanged:
                                // The category is already a total loss in this branch, so each of
                                // these six starting statuses becomes AuthDeferred.
                                if (newSalvage.SalvageCategory != SalvageCategoryEnum.NoTotalLoss && newSalvage.SalvageCategory != SalvageCategoryEnum.ManuallyRepaired)
                                    CurrentAuthStatus = AuthorisationStatusEnum.AuthDeferred;
                                break;

                            // Other starting statuses, TotalLoss and AuthPending included, throw
                            // here and are wrapped again by the outer catch.
                            default:
                                throw new AssessmentServiceCommonException("Unknown Original Auth Status: " + OriginalAuthStatus.ToString());
                        }
                    }
                    #endregion
                }
			}
			catch (Exception ex)
			{
				throw new AssessmentServiceCommonException(ex);
			}
		}

		/// <summary>
		/// There is no try/catch here, so exceptions reach the caller unwrapped.
		/// </summary>
		private void ModelChanged(Model newModel)
		{
			if (OriginalAuthStatus == AuthorisationStatusEnum.Authorized || OriginalAuthStatus == AuthorisationStatusEnum.AuthDeferred)
				CurrentAuthStatus = AuthorisationStatusEnum.RatesChanged;
		}

		private void VehicleChanged(Vehicle newVehicle)
		{
			try
			{                
				if (OriginalAuthStatus == AuthorisationStatusEnum.Authorized || OriginalAuthStatus == AuthorisationStatusEnum.AuthDeferred)
					CurrentAuthStatus = AuthorisationStatusEnum.RatesChanged;
			}
			catch (Exception ex)
			{
				throw new AssessmentServiceCommonException(ex);
			}
		}

		private void DamageEstimateChanged(DamageEstimate newDamageEstimate)
		{
			try
			{
				if (OriginalAuthStatus == AuthorisationStatusEnum.Authorized || OriginalAuthStatus == AuthorisationStatusEnum.AuthDeferred)
					CurrentAuthStatus = AuthorisationStatusEnum.RatesChanged;
			}
			catch (Exception ex)
			{
				throw new AssessmentServiceCommonException(ex);
			}
		}

		/// <summary>
		/// Entity has changed
		/// </summary>
		public void EntityHasChanged(Garvidor.Common.BaseEntities.Entity changedEntity)
		{
			//First Check Salvage Item
			if (changedEntity is Salvage)
			{
				// The first matching type wins; other entity types leave the status alone.
				SalvageChanged(changedEntity as Salvage);
			}
			else if (changedEntity is Rate)
			{
				RatesChanged(changedEntity as Rate);
			}
			else if (changedEntity is Vehicle)
			{
				VehicleChanged(changedEntity as Vehicle);
			}
			else if (changedEntity is Model)
			{
				ModelChanged(changedEntity as Model);
			}
			else if (changedEntity is DamageEstimate)
			{
				DamageEstimateChanged(changedEntity as DamageEstimate);
			}
		}

		/// <summary>
		/// Mail has been added so some entity can change as a result therefore entity may affect auth status
		/// </summary>
		/// <param name="mailId"></param>
		/// <param name="changedEntity"></param>
		public void MailEntityHasChanged(Guid mailId,Garvidor.Common.BaseEntities.Entity changedEntity)
		{
			bool addedToMail = false;

			// Each mail id changes the status at most once: after a Salvage or Authorisation from
			// that mail is handled, the id is recorded and later entities from it are skipped.
			// Other types, or a handler that throws, leave the id unrecorded. Example: mail M
			// brings a Vehicle (skipped), then a Salvage (handled, M recorded), then an
			// Authorisation (skipped).
			if(m_mailStatusHandled.Contains(mailId) == false)
			{
				//First Check Salvage Item
				if (changedEntity is Salvage)
				{
					SalvageChanged(changedEntity as Salvage);
					addedToMail = true;
				}
				else if (changedEntity is Authorisation)
				{
					//this changes AUTH STATUS if its not set
					AuthorisationMessageCreated();
					addedToMail = true;
				}

				if (addedToMail)
				{
					//ok register is as handled
					m_mailStatusHandled.Add(mailId,changedEntity);
				}
			}
		}
	}
}
