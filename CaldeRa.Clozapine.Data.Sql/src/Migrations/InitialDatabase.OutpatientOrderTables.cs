namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed partial class InitialDatabase : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        public override void Up()
        {
            CreateTable(
                "dbo.MedicationOrder",
                c => new
                    {
                        MedicationOrderId = c.Int(nullable: false, identity: true),
                        DispenseMethodCode = c.String(nullable: false, maxLength: 10),
                        DispenseReason = c.String(maxLength: 5000),
                        DispenseToOutpatientPharmacyName = c.String(maxLength: 10),
                        DispenseToOutpatientPharmacyPhoneNumber = c.String(maxLength: 15),
                        DispenseToOutpatientPharmacyStreetAddressLine1 = c.String(nullable: false, maxLength: 200),
                        DispenseToOutpatientPharmacyStreetAddressLine2 = c.String(maxLength: 3000),
                        DispenseToOutpatientPharmacyStreetAddressLine3 = c.String(maxLength: 3000),
                        DispenseToOutpatientPharmacyCity = c.String(nullable: false, maxLength: 50),
                        DispenseToOutpatientPharmacyState = c.String(nullable: false, maxLength: 3),
                        DispenseToOutpatientPharmacyZIPCode = c.String(nullable: false, maxLength: 10),
                        DispenseToOutpatientPharmacyFDANationalDrugCode = c.String(nullable: false, maxLength: 200),
                        DispenseToOutpatientPharmacyDosageFormCode = c.String(nullable: false, maxLength: 30),
                        DispenseToOutpatientPharmacyDescription = c.String(nullable: false, maxLength: 4000),
                        DispenseDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        DispenseMethod = c.String(nullable: false, maxLength: 10),
                        OrderAcknowledgedDateTime = c.DateTime(precision: 7, storeType: "datetime2"),
                        OrderAcknowledgedReasonCode = c.String(defaultValue: null, maxLength: 200),
                        OrderAcknowledgedReason = c.String(defaultValue: null, maxLength: 4000),
                        OutpatientOrderId = c.Int(nullable: false),
                        CreateDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreateUserSecurityId = c.String(nullable: false),
                        ModifyDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifyUserSecurityId = c.String(nullable: false),
                        RowVersionId = c.Int(nullable: false, defaultValue: 0),
                    })
                .PrimaryKey(t => t.MedicationOrderId);
            
            CreateTable(
                "dbo.OutpatientOrder",
                c => new
                    {
                        OutpatientOrderId = c.Int(nullable: false, identity: true),
                        VistADfn = c.Int(defaultValue: null),
                        OrderProviderIEN = c.Int(defaultValue: null),
                        OrderDateTime = c.DateTime(defaultValue: null, precision: 7, storeType: "datetime2"),
                        OrderStatus = c.Int(defaultValue: null),
                        VistAOutpatientOrderId = c.Int(defaultValue: null),
                        FreeTextSig = c.Boolean(defaultValue: null),
                        UsageInstructions = c.String(unicode: false, storeType: "text"),
                        OutpatientPharmacyProcessedDateTime = c.DateTime(defaultValue: null, precision: 7, storeType: "datetime2"),
                        OutpatientPharmacyEnteredByIEN = c.Int(defaultValue: null),
                        OutpatientPharmacyProcessingError = c.String(defaultValue: null, unicode: false, storeType: "text"),
                        MedicationOrderId = c.Int(nullable: false),
                        CreateDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreateUserSecurityId = c.String(nullable: false),
                        ModifyDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifyUserSecurityId = c.String(nullable: false),
                        RowVersionId = c.Int(nullable: false, defaultValue: 0),
                    })
                .PrimaryKey(t => t.OutpatientOrderId);
            
            CreateTable(
                "dbo.OutpatientRefill",
                c => new
                    {
                        OutpatientRefillId = c.Int(nullable: false, identity: true),
                        NumberOfRefillsOrdered = c.Int(nullable: false),
                        NumberOfRefillsRemaining = c.Int(),
                        LastRefillDate = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        OutpatientOrderId = c.Int(nullable: false),
                        CreateDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreateUserSecurityId = c.String(nullable: false),
                        ModifyDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifyUserSecurityId = c.String(nullable: false),
                        RowVersionId = c.Int(nullable: false, defaultValue: 0),
                    })
                .PrimaryKey(t => t.OutpatientRefillId);
            
            CreateTable(
                "dbo.ConsultTypeForOutpatientOrder",
                c => new
                    {
                        ConsultTypeId = c.Int(nullable: false),
                        OutpatientOrderId = c.Int(nullable: false),
                        DiagnosisTypeId = c.Int(),
                    })
                .PrimaryKey(t => new { t.ConsultTypeId, t.OutpatientOrderId })
                .ForeignKey("dbo.ConsultTypeLookUp", t => t.ConsultTypeId)
                .ForeignKey("dbo.DiagnosisTypeLookUp", t => t.DiagnosisTypeId)
                .ForeignKey("dbo.OutpatientOrder", t => t.OutpatientOrderId)
                .Index(t => t.ConsultTypeId)
                .Index(t => t.OutpatientOrderId)
                .Index(t => t.DiagnosisTypeId);
            
            CreateTable(
                "dbo.ConsultTypeLookUp",
                c => new
                    {
                        ConsultTypeId = c.Int(nullable: false),
                        Code = c.String(nullable: false, maxLength: 30),
                        Description = c.String(nullable: false, maxLength: 500),
                        SortOrder = c.Int(nullable: false),
                        CreateDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreateUserSecurityId = c.String(nullable: false, maxLength: 50),
                        ModifyDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifyUserSecurityId = c.String(nullable: false, maxLength: 50),
                        RowVersionId = c.Int(nullable: false, defaultValue: 0),
                    })
                .PrimaryKey(t => t.ConsultTypeId);
            
            CreateTable(
                "dbo.DiagnosisTypeLookUp",
                c => new
                    {
                        DiagnosisTypeId = c.Int(nullable: false, identity: true),
                        Code = c.String(nullable: false, maxLength: 30),
                        Description = c.String(nullable: false, maxLength: 500),
                        SortOrder = c.Int(),
                        CreateDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreateUserSecurityId = c.String(nullable: false, maxLength: 50),
                        ModifyDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifyUserSecurityId = c.String(nullable: false, maxLength: 50),
                        RowVersionId = c.Int(nullable: false, defaultValue: 0),
                    })
                .PrimaryKey(t => t.DiagnosisTypeId);
            
            CreateTable(
                "dbo.FacilityMedicationOrder",
                c => new
                    {
                        FacilityMedicationOrderId = c.Int(nullable: false, identity: true),
                        IENCode = c.Int(nullable: false),
                        CreateDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        CreateUserSecurityId = c.String(nullable: false, maxLength: 50),
                        ModifyDateTime = c.DateTime(nullable: false, precision: 7, storeType: "datetime2"),
                        ModifyUserSecurityId = c.String(nullable: false, maxLength: 50),
                        RowVersionId = c.Int(nullable: false, defaultValue: 0),
                    })
                .PrimaryKey(t => t.FacilityMedicationOrderId);

            CreateStoredProcedure(
                name: "dbo.InsertMedicationOrder",
                parametersAction: p => new
                    {
                        DispenseMethodCode = p.String(maxLength: 10),
                        DispenseReason = p.String(maxLength: 5000),
                        DispenseToOutpatientPharmacyName = p.String(maxLength: 10),
                        DispenseToOutpatientPharmacyPhoneNumber = p.String(maxLength: 15),
                        DispenseToOutpatientPharmacyStreetAddressLine1 = p.String(maxLength: 200),
                        DispenseToOutpatientPharmacyStreetAddressLine2 = p.String(maxLength: 3000),
                        DispenseToOutpatientPharmacyStreetAddressLine3 = p.String(maxLength: 3000),
                        DispenseToOutpatientPharmacyCity = p.String(maxLength: 50),
                        DispenseToOutpatientPharmacyState = p.String(maxLength: 3),
                        DispenseToOutpatientPharmacyZIPCode = p.String(maxLength: 10),
                        DispenseToOutpatientPharmacyFDANationalDrugCode = p.String(maxLength: 200),
                        DispenseToOutpatientPharmacyDosageFormCode = p.String(maxLength: 30),
                        DispenseToOutpatientPharmacyDescription = p.String(maxLength: 4000),
                        DispenseDate = p.DateTime(),
                        DispenseMethod = p.String(maxLength: 10),
                        OrderAcknowledgedDateTime = p.DateTime(defaultValue: null),
                        OrderAcknowledgedReasonCode = p.String(maxLength: 200, defaultValue: null),
                        OrderAcknowledgedReason = p.String(maxLength: 4000, defaultValue: null),
                        OutpatientOrderId = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(),
                    },
                body:
                    @"INSERT [dbo].[MedicationOrder]([DispenseMethodCode], [DispenseReason], [DispenseToOutpatientPharmacyName], [DispenseToOutpatientPharmacyPhoneNumber], [DispenseToOutpatientPharmacyStreetAddressLine1], [DispenseToOutpatientPharmacyStreetAddressLine2], [DispenseToOutpatientPharmacyStreetAddressLine3], [DispenseToOutpatientPharmacyCity], [DispenseToOutpatientPharmacyState], [DispenseToOutpatientPharmacyZIPCode], [DispenseToOutpatientPharmacyFDANationalDrugCode], [DispenseToOutpatientPharmacyDosageFormCode], [DispenseToOutpatientPharmacyDescription], [DispenseDate], [DispenseMethod], [OrderAcknowledgedDateTime], [OrderAcknowledgedReasonCode], [OrderAcknowledgedReason], [OutpatientOrderId], [CreateDateTime], [CreateUserSecurityId], [ModifyDateTime], [ModifyUserSecurityId])
                      VALUES (@DispenseMethodCode, @DispenseReason, @DispenseToOutpatientPharmacyName, @DispenseToOutpatientPharmacyPhoneNumber, @DispenseToOutpatientPharmacyStreetAddressLine1, @DispenseToOutpatientPharmacyStreetAddressLine2, @DispenseToOutpatientPharmacyStreetAddressLine3, @DispenseToOutpatientPharmacyCity, @DispenseToOutpatientPharmacyState, @DispenseToOutpatientPharmacyZIPCode, @DispenseToOutpatientPharmacyFDANationalDrugCode, @DispenseToOutpatientPharmacyDosageFormCode, @DispenseToOutpatientPharmacyDescription, @DispenseDate, @DispenseMethod, @OrderAcknowledgedDateTime, @OrderAcknowledgedReasonCode, @OrderAcknowledgedReason, @OutpatientOrderId, @CreateDateTime, @CreateUserSecurityId, @ModifyDateTime, @ModifyUserSecurityId)
                      
                      DECLARE @MedicationOrderId int
                      SELECT @MedicationOrderId = [MedicationOrderId]
                      FROM [dbo].[MedicationOrder]
                      WHERE @@ROWCOUNT > 0 AND [MedicationOrderId] = scope_identity()
                      
                      SELECT t0.[MedicationOrderId], t0.[RowVersionId]
                      FROM [dbo].[MedicationOrder] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[MedicationOrderId] = @MedicationOrderId"
            );
            
            CreateStoredProcedure(
                name: "dbo.UpdateMedicationOrder",
                parametersAction: p => new
                    {
                        MedicationOrderId = p.Int(),
                        DispenseMethodCode = p.String(maxLength: 10),
                        DispenseReason = p.String(maxLength: 5000),
                        DispenseToOutpatientPharmacyName = p.String(maxLength: 10),
                        DispenseToOutpatientPharmacyPhoneNumber = p.String(maxLength: 15),
                        DispenseToOutpatientPharmacyStreetAddressLine1 = p.String(maxLength: 200),
                        DispenseToOutpatientPharmacyStreetAddressLine2 = p.String(maxLength: 3000),
                        DispenseToOutpatientPharmacyStreetAddressLine3 = p.String(maxLength: 3000),
                        DispenseToOutpatientPharmacyCity = p.String(maxLength: 50),
                        DispenseToOutpatientPharmacyState = p.String(maxLength: 3),
                        DispenseToOutpatientPharmacyZIPCode = p.String(maxLength: 10),
                        DispenseToOutpatientPharmacyFDANationalDrugCode = p.String(maxLength: 200),
                        DispenseToOutpatientPharmacyDosageFormCode = p.String(maxLength: 30),
                        DispenseToOutpatientPharmacyDescription = p.String(maxLength: 4000),
                        DispenseDate = p.DateTime(),
                        DispenseMethod = p.String(maxLength: 10),
                        OrderAcknowledgedDateTime = p.DateTime(),
                        OrderAcknowledgedReasonCode = p.String(maxLength: 200),
                        OrderAcknowledgedReason = p.String(maxLength: 4000),
                        OutpatientOrderId = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"UPDATE [dbo].[MedicationOrder]
                      SET [DispenseMethodCode] = @DispenseMethodCode, [DispenseReason] = @DispenseReason, [DispenseToOutpatientPharmacyName] = @DispenseToOutpatientPharmacyName, [DispenseToOutpatientPharmacyPhoneNumber] = @DispenseToOutpatientPharmacyPhoneNumber, [DispenseToOutpatientPharmacyStreetAddressLine1] = @DispenseToOutpatientPharmacyStreetAddressLine1, [DispenseToOutpatientPharmacyStreetAddressLine2] = @DispenseToOutpatientPharmacyStreetAddressLine2, [DispenseToOutpatientPharmacyStreetAddressLine3] = @DispenseToOutpatientPharmacyStreetAddressLine3, [DispenseToOutpatientPharmacyCity] = @DispenseToOutpatientPharmacyCity, [DispenseToOutpatientPharmacyState] = @DispenseToOutpatientPharmacyState, [DispenseToOutpatientPharmacyZIPCode] = @DispenseToOutpatientPharmacyZIPCode, [DispenseToOutpatientPharmacyFDANationalDrugCode] = @DispenseToOutpatientPharmacyFDANationalDrugCode, [DispenseToOutpatientPharmacyDosageFormCode] = @DispenseToOutpatientPharmacyDosageFormCode, [DispenseToOutpatientPharmacyDescription] = @DispenseToOutpatientPharmacyDescription, [DispenseDate] = @DispenseDate, [DispenseMethod] = @DispenseMethod, [OrderAcknowledgedDateTime] = @OrderAcknowledgedDateTime, [OrderAcknowledgedReasonCode] = @OrderAcknowledgedReasonCode, [OrderAcknowledgedReason] = @OrderAcknowledgedReason, [OutpatientOrderId] = @OutpatientOrderId, [CreateDateTime] = @CreateDateTime, [CreateUserSecurityId] = @CreateUserSecurityId, [ModifyDateTime] = @ModifyDateTime, [ModifyUserSecurityId] = @ModifyUserSecurityId
                      WHERE (([MedicationOrderId] = @MedicationOrderId) AND ([RowVersionId] = @RowVersionId))
                      
                      SELECT t0.[RowVersionId]
                      FROM [dbo].[MedicationOrder] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[MedicationOrderId] = @MedicationOrderId"
            );
            
            CreateStoredProcedure(
                name: "dbo.DeleteMedicationOrder",
                parametersAction: p => new
                    {
                        MedicationOrderId = p.Int(),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"DELETE [dbo].[MedicationOrder]
                      WHERE (([MedicationOrderId] = @MedicationOrderId) AND ([RowVersionId] = @RowVersionId))"
            );
            
            CreateStoredProcedure(
                name: "dbo.InsertOutpatientOrder",
                parametersAction: p => new
                    {
                        VistADfn = p.Int(defaultValue: null),
                        OrderProviderIEN = p.Int(defaultValue: null),
                        OrderDateTime = p.DateTime(defaultValue: null),
                        OrderStatus = p.Int(defaultValue: null),
                        VistAOutpatientOrderId = p.Int(defaultValue: null),
                        FreeTextSig = p.Boolean(defaultValue: null),
                        UsageInstructions = p.String(defaultValue: null),
                        OutpatientPharmacyProcessedDateTime = p.DateTime(defaultValue: null),
                        OutpatientPharmacyEnteredByIEN = p.Int(defaultValue: null),
                        OutpatientPharmacyProcessingError = p.String(defaultValue: null),
                        MedicationOrderId = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(),
                    },
                body:
                    @"INSERT [dbo].[OutpatientOrder]([VistADfn], [OrderProviderIEN], [OrderDateTime], [OrderStatus], [VistAOutpatientOrderId], [FreeTextSig], [UsageInstructions], [OutpatientPharmacyProcessedDateTime], [OutpatientPharmacyEnteredByIEN], [OutpatientPharmacyProcessingError], [MedicationOrderId], [CreateDateTime], [CreateUserSecurityId], [ModifyDateTime], [ModifyUserSecurityId])
                      VALUES (@VistADfn, @OrderProviderIEN, @OrderDateTime, @OrderStatus, @VistAOutpatientOrderId, @FreeTextSig, @UsageInstructions, @OutpatientPharmacyProcessedDateTime, @OutpatientPharmacyEnteredByIEN, @OutpatientPharmacyProcessingError, @MedicationOrderId, @CreateDateTime, @CreateUserSecurityId, @ModifyDateTime, @ModifyUserSecurityId)
                      
                      DECLARE @OutpatientOrderId int
                      SELECT @OutpatientOrderId = [OutpatientOrderId]
                      FROM [dbo].[OutpatientOrder]
                      WHERE @@ROWCOUNT > 0 AND [OutpatientOrderId] = scope_identity()
                      
                      SELECT t0.[OutpatientOrderId], t0.[RowVersionId]
                      FROM [dbo].[OutpatientOrder] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[OutpatientOrderId] = @OutpatientOrderId"
            );
            
            CreateStoredProcedure(
                name: "dbo.UpdateOutpatientOrder",
                parametersAction: p => new
                    {
                        OutpatientOrderId = p.Int(),
                        VistADfn = p.Int(),
                        OrderProviderIEN = p.Int(),
                        OrderDateTime = p.DateTime(),
                        OrderStatus = p.Int(),
                        VistAOutpatientOrderId = p.Int(),
                        FreeTextSig = p.Boolean(),
                        UsageInstructions = p.String(),
                        OutpatientPharmacyProcessedDateTime = p.DateTime(),
                        OutpatientPharmacyEnteredByIEN = p.Int(),
                        OutpatientPharmacyProcessingError = p.String(),
                        MedicationOrderId = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"UPDATE [dbo].[OutpatientOrder]
                      SET [VistADfn] = @VistADfn, [OrderProviderIEN] = @OrderProviderIEN, [OrderDateTime] = @OrderDateTime, [OrderStatus] = @OrderStatus, [VistAOutpatientOrderId] = @VistAOutpatientOrderId, [FreeTextSig] = @FreeTextSig, [UsageInstructions] = @UsageInstructions, [OutpatientPharmacyProcessedDateTime] = @OutpatientPharmacyProcessedDateTime, [OutpatientPharmacyEnteredByIEN] = @OutpatientPharmacyEnteredByIEN, [OutpatientPharmacyProcessingError] = @OutpatientPharmacyProcessingError, [MedicationOrderId] = @MedicationOrderId, [CreateDateTime] = @CreateDateTime, [CreateUserSecurityId] = @CreateUserSecurityId, [ModifyDateTime] = @ModifyDateTime, [ModifyUserSecurityId] = @ModifyUserSecurityId
                      WHERE (([OutpatientOrderId] = @OutpatientOrderId) AND ([RowVersionId] = @RowVersionId))
                      
                      SELECT t0.[RowVersionId]
                      FROM [dbo].[OutpatientOrder] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[OutpatientOrderId] = @OutpatientOrderId"
            );
            
            CreateStoredProcedure(
                name: "dbo.DeleteOutpatientOrder",
                parametersAction: p => new
                    {
                        OutpatientOrderId = p.Int(),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"DELETE [dbo].[OutpatientOrder]
                      WHERE (([OutpatientOrderId] = @OutpatientOrderId) AND ([RowVersionId] = @RowVersionId))"
            );
            
            CreateStoredProcedure(
                name: "dbo.InsertOutpatientRefill",
                parametersAction: p => new
                    {
                        NumberOfRefillsOrdered = p.Int(),
                        NumberOfRefillsRemaining = p.Int(),
                        LastRefillDate = p.DateTime(),
                        OutpatientOrderId = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(),
                    },
                body:
                    @"INSERT [dbo].[OutpatientRefill]([NumberOfRefillsOrdered], [NumberOfRefillsRemaining], [LastRefillDate], [OutpatientOrderId], [CreateDateTime], [CreateUserSecurityId], [ModifyDateTime], [ModifyUserSecurityId])
                      VALUES (@NumberOfRefillsOrdered, @NumberOfRefillsRemaining, @LastRefillDate, @OutpatientOrderId, @CreateDateTime, @CreateUserSecurityId, @ModifyDateTime, @ModifyUserSecurityId)
                      
                      DECLARE @OutpatientRefillId int
                      SELECT @OutpatientRefillId = [OutpatientRefillId]
                      FROM [dbo].[OutpatientRefill]
                      WHERE @@ROWCOUNT > 0 AND [OutpatientRefillId] = scope_identity()
                      
                      SELECT t0.[OutpatientRefillId], t0.[RowVersionId]
                      FROM [dbo].[OutpatientRefill] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[OutpatientRefillId] = @OutpatientRefillId"
            );

            CreateStoredProcedure(
                name: "dbo.UpdateOutpatientRefill",
                parametersAction: p => new
                    {
                        OutpatientRefillId = p.Int(),
                        NumberOfRefillsOrdered = p.Int(),
                        NumberOfRefillsRemaining = p.Int(),
                        LastRefillDate = p.DateTime(),
                        OutpatientOrderId = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"UPDATE [dbo].[OutpatientRefill]
                      SET [NumberOfRefillsOrdered] = @NumberOfRefillsOrdered, [NumberOfRefillsRemaining] = @NumberOfRefillsRemaining, [LastRefillDate] = @LastRefillDate, [OutpatientOrderId] = @OutpatientOrderId, [CreateDateTime] = @CreateDateTime, [CreateUserSecurityId] = @CreateUserSecurityId, [ModifyDateTime] = @ModifyDateTime, [ModifyUserSecurityId] = @ModifyUserSecurityId
                      WHERE (([OutpatientRefillId] = @OutpatientRefillId) AND ([RowVersionId] = @RowVersionId))
                      
                      SELECT t0.[RowVersionId]
                      FROM [dbo].[OutpatientRefill] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[OutpatientRefillId] = @OutpatientRefillId"
            );

            CreateStoredProcedure(
                name: "dbo.DeleteOutpatientRefill",
                parametersAction: p => new
                    {
                        OutpatientRefillId = p.Int(),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"DELETE [dbo].[OutpatientRefill]
                      WHERE (([OutpatientRefillId] = @OutpatientRefillId) AND ([RowVersionId] = @RowVersionId))"
            );
            
            CreateStoredProcedure(
                name: "dbo.InsertConsultTypeForOutpatientOrder",
                parametersAction: p => new
                    {
                        ConsultTypeId = p.Int(),
                        OutpatientOrderId = p.Int(),
                        DiagnosisTypeId = p.Int(defaultValue: null),
                    },
                body:
                    @"INSERT [dbo].[ConsultTypeForOutpatientOrder]([ConsultTypeId], [OutpatientOrderId], [DiagnosisTypeId])
                      VALUES (@ConsultTypeId, @OutpatientOrderId, @DiagnosisTypeId)"
            );
            
            CreateStoredProcedure(
                name: "dbo.UpdateConsultTypeForOutpatientOrder",
                parametersAction: p => new
                    {
                        ConsultTypeId = p.Int(),
                        OutpatientOrderId = p.Int(),
                        DiagnosisTypeId = p.Int(),
                    },
                body:
                    @"DECLARE @rowsAffected int = 0
                      
                      UPDATE [dbo].[ConsultTypeForOutpatientOrder]
                      SET [DiagnosisTypeId] = @DiagnosisTypeId
                      WHERE (([ConsultTypeId] = @ConsultTypeId) AND ([OutpatientOrderId] = @OutpatientOrderId))
                      
                      SET @rowsAffected = @@ROWCOUNT
                      
                      IF @rowsAffected = 0
                          RAISERROR(N'0', 18, 0)"
            );
            
            CreateStoredProcedure(
                name: "dbo.DeleteConsultTypeForOutpatientOrder",
                parametersAction: p => new
                    {
                        ConsultTypeId = p.Int(),
                        OutpatientOrderId = p.Int(),
                    },
                body:
                    @"DECLARE @rowsAffected int = 0
                      
                      DELETE [dbo].[ConsultTypeForOutpatientOrder]
                      WHERE (([ConsultTypeId] = @ConsultTypeId) AND ([OutpatientOrderId] = @OutpatientOrderId))
                      
                      SET @rowsAffected = @@ROWCOUNT
                      
                      IF @rowsAffected = 0
                          RAISERROR(N'0', 18, 0)"
            );
            
            CreateStoredProcedure(
                name: "dbo.InsertConsultTypeLookUp",
                parametersAction: p => new
                    {
                        ConsultTypeId = p.Int(),
                        Code = p.String(maxLength: 30),
                        Description = p.String(maxLength: 500),
                        SortOrder = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(maxLength: 50),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(maxLength: 50),
                    },
                body:
                    @"INSERT [dbo].[ConsultTypeLookUp]([ConsultTypeId], [Code], [Description], [SortOrder], [CreateDateTime], [CreateUserSecurityId], [ModifyDateTime], [ModifyUserSecurityId])
                      VALUES (@ConsultTypeId, @Code, @Description, @SortOrder, @CreateDateTime, @CreateUserSecurityId, @ModifyDateTime, @ModifyUserSecurityId)
                      
                      SELECT t0.[ConsultTypeId], t0.[RowVersionId]
                      FROM [dbo].[ConsultTypeLookUp] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[ConsultTypeId] = @ConsultTypeId"
            );
            
            CreateStoredProcedure(
                name: "dbo.UpdateConsultTypeLookUp",
                parametersAction: p => new
                    {
                        ConsultTypeId = p.Int(),
                        Code = p.String(maxLength: 30),
                        Description = p.String(maxLength: 500),
                        SortOrder = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(maxLength: 50),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(maxLength: 50),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"UPDATE [dbo].[ConsultTypeLookUp]
                      SET [Code] = @Code, [Description] = @Description, [SortOrder] = @SortOrder, [CreateDateTime] = @CreateDateTime, [CreateUserSecurityId] = @CreateUserSecurityId, [ModifyDateTime] = @ModifyDateTime, [ModifyUserSecurityId] = @ModifyUserSecurityId
                      WHERE (([ConsultTypeId] = @ConsultTypeId) AND ([RowVersionId] = @RowVersionId))
                      
                      SELECT t0.[RowVersionId]
                      FROM [dbo].[ConsultTypeLookUp] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[ConsultTypeId] = @ConsultTypeId"
            );
            
            CreateStoredProcedure(
                name: "dbo.DeleteConsultTypeLookUp",
                parametersAction: p => new
                    {
                        ConsultTypeId = p.Int(),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"DELETE [dbo].[ConsultTypeLookUp]
                      WHERE (([ConsultTypeId] = @ConsultTypeId) AND ([RowVersionId] = @RowVersionId))"
            );
            
            CreateStoredProcedure(
                name: "dbo.InsertDiagnosisTypeLookUp",
                parametersAction: p => new
                    {
                        Code = p.String(maxLength: 30),
                        Description = p.String(maxLength: 500),
                        SortOrder = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(maxLength: 50),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(maxLength: 50),
                    },
                body:
                    @"INSERT [dbo].[DiagnosisTypeLookUp]([Code], [Description], [SortOrder], [CreateDateTime], [CreateUserSecurityId], [ModifyDateTime], [ModifyUserSecurityId])
                      VALUES (@Code, @Description, @SortOrder, @CreateDateTime, @CreateUserSecurityId, @ModifyDateTime, @ModifyUserSecurityId)
                      
                      DECLARE @DiagnosisTypeId int
                      SELECT @DiagnosisTypeId = [DiagnosisTypeId]
                      FROM [dbo].[DiagnosisTypeLookUp]
                      WHERE @@ROWCOUNT > 0 AND [DiagnosisTypeId] = scope_identity()
                      
                      SELECT t0.[DiagnosisTypeId], t0.[RowVersionId]
                      FROM [dbo].[DiagnosisTypeLookUp] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[DiagnosisTypeId] = @DiagnosisTypeId"
            );
            
            CreateStoredProcedure(
                name: "dbo.UpdateDiagnosisTypeLookUp",
                parametersAction: p => new
                    {
                        DiagnosisTypeId = p.Int(),
                        Code = p.String(maxLength: 30),
                        Description = p.String(maxLength: 500),
                        SortOrder = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(maxLength: 50),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(maxLength: 50),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"UPDATE [dbo].[DiagnosisTypeLookUp]
                      SET [Code] = @Code, [Description] = @Description, [SortOrder] = @SortOrder, [CreateDateTime] = @CreateDateTime, [CreateUserSecurityId] = @CreateUserSecurityId, [ModifyDateTime] = @ModifyDateTime, [ModifyUserSecurityId] = @ModifyUserSecurityId
                      WHERE (([DiagnosisTypeId] = @DiagnosisTypeId) AND ([RowVersionId] = @RowVersionId))
                      
                      SELECT t0.[RowVersionId]
                      FROM [dbo].[DiagnosisTypeLookUp] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[DiagnosisTypeId] = @DiagnosisTypeId"
            );
            
            CreateStoredProcedure(
                name: "dbo.DeleteDiagnosisTypeLookUp",
                parametersAction: p => new
                    {
                        DiagnosisTypeId = p.Int(),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"DELETE [dbo].[DiagnosisTypeLookUp]
                      WHERE (([DiagnosisTypeId] = @DiagnosisTypeId) AND ([RowVersionId] = @RowVersionId))"
            );

            CreateStoredProcedure(
                name: "dbo.InsertFacilityMedicationOrder",
                parametersAction: p => new
                    {
                        IENCode = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(maxLength: 50),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(maxLength: 50),
                    },
                body:
                    @"INSERT [dbo].[FacilityMedicationOrder]([IENCode], [CreateDateTime], [CreateUserSecurityId], [ModifyDateTime], [ModifyUserSecurityId])
                      VALUES (@IENCode, @CreateDateTime, @CreateUserSecurityId, @ModifyDateTime, @ModifyUserSecurityId)
                      
                      DECLARE @FacilityMedicationOrderId int
                      SELECT @FacilityMedicationOrderId = [FacilityMedicationOrderId]
                      FROM [dbo].[FacilityMedicationOrder]
                      WHERE @@ROWCOUNT > 0 AND [FacilityMedicationOrderId] = scope_identity()
                      
                      SELECT t0.[FacilityMedicationOrderId], t0.[RowVersionId]
                      FROM [dbo].[FacilityMedicationOrder] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[FacilityMedicationOrderId] = @FacilityMedicationOrderId"
            );
            
            CreateStoredProcedure(
                name: "dbo.UpdateFacilityMedicationOrder",
                parametersAction: p => new
                    {
                        FacilityMedicationOrderId = p.Int(),
                        IENCode = p.Int(),
                        CreateDateTime = p.DateTime(),
                        CreateUserSecurityId = p.String(maxLength: 50),
                        ModifyDateTime = p.DateTime(),
                        ModifyUserSecurityId = p.String(maxLength: 50),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"UPDATE [dbo].[FacilityMedicationOrder]
                      SET [IENCode] = @IENCode, [CreateDateTime] = @CreateDateTime, [CreateUserSecurityId] = @CreateUserSecurityId, [ModifyDateTime] = @ModifyDateTime, [ModifyUserSecurityId] = @ModifyUserSecurityId
                      WHERE (([FacilityMedicationOrderId] = @FacilityMedicationOrderId) AND ([RowVersionId] = @RowVersionId))
                      
                      SELECT t0.[RowVersionId]
                      FROM [dbo].[FacilityMedicationOrder] AS t0
                      WHERE @@ROWCOUNT > 0 AND t0.[FacilityMedicationOrderId] = @FacilityMedicationOrderId"
            );
            
            CreateStoredProcedure(
                name: "dbo.DeleteFacilityMedicationOrder",
                parametersAction: p => new
                    {
                        FacilityMedicationOrderId = p.Int(),
                        RowVersionId = p.Int(),
                    },
                body:
                    @"DELETE [dbo].[FacilityMedicationOrder]
                      WHERE (([FacilityMedicationOrderId] = @FacilityMedicationOrderId) AND ([RowVersionId] = @RowVersionId))"
            );
        }
        
        public override void Down()
        {
            DropStoredProcedure("dbo.DeleteFacilityMedicationOrder");
            DropStoredProcedure("dbo.UpdateFacilityMedicationOrder");
            DropStoredProcedure("dbo.InsertFacilityMedicationOrder");
            DropStoredProcedure("dbo.DeleteDiagnosisTypeLookUp");
            DropStoredProcedure("dbo.UpdateDiagnosisTypeLookUp");
            DropStoredProcedure("dbo.InsertDiagnosisTypeLookUp");
            DropStoredProcedure("dbo.DeleteConsultTypeLookUp");
            DropStoredProcedure("dbo.UpdateConsultTypeLookUp");
            DropStoredProcedure("dbo.InsertConsultTypeLookUp");
            DropStoredProcedure("dbo.DeleteConsultTypeForOutpatientOrder");
            DropStoredProcedure("dbo.UpdateConsultTypeForOutpatientOrder");
            DropStoredProcedure("dbo.InsertConsultTypeForOutpatientOrder");
            DropStoredProcedure("dbo.DeleteOutpatientRefill");
            DropStoredProcedure("dbo.UpdateOutpatientRefill");
            DropStoredProcedure("dbo.InsertOutpatientRefill");
            DropStoredProcedure("dbo.DeleteOutpatientOrder");
            DropStoredProcedure("dbo.UpdateOutpatientOrder");
            DropStoredProcedure("dbo.InsertOutpatientOrder");
            DropStoredProcedure("dbo.DeleteMedicationOrder");
            DropStoredProcedure("dbo.UpdateMedicationOrder");
            DropStoredProcedure("dbo.InsertMedicationOrder");
            DropForeignKey("dbo.ConsultTypeForOutpatientOrder", "OutpatientOrderId", "dbo.OutpatientOrder");
            DropForeignKey("dbo.ConsultTypeForOutpatientOrder", "DiagnosisTypeId", "dbo.DiagnosisTypeLookUp");
            DropForeignKey("dbo.ConsultTypeForOutpatientOrder", "ConsultTypeId", "dbo.ConsultTypeLookUp");
            DropIndex("dbo.ConsultTypeForOutpatientOrder", new[] { "DiagnosisTypeId" });
            DropIndex("dbo.ConsultTypeForOutpatientOrder", new[] { "OutpatientOrderId" });
            DropIndex("dbo.ConsultTypeForOutpatientOrder", new[] { "ConsultTypeId" });
            DropTable("dbo.FacilityMedicationOrder");
            DropTable("dbo.DiagnosisTypeLookUp");
            DropTable("dbo.ConsultTypeLookUp");
            DropTable("dbo.ConsultTypeForOutpatientOrder");
            DropTable("dbo.OutpatientRefill");
            DropTable("dbo.OutpatientOrder");
            DropTable("dbo.MedicationOrder");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("201905020038031_InitialDatabase.CurrentModel"); }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "201905020038031_InitialDatabase"; }
        }
    }
}
