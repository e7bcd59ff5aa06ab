-- The stored procedures the program calls through the [Function] methods of
-- SharedDLL.SharedDatabaseDataContext, run batch by batch (split at GO) when the database is
-- made (CreateDataBase) and on update (csUpdateSpSQl). Each result set is typed by the
-- @Result table variable, whose columns are the result class's mapped members.
-- Amounts: a detail's Debtor/Creditor amount is in its currency; the base-currency value is
-- amount * CurrencyPrice when CurrencyID > 1 (as the program's own LINQ code reckons it).

CREATE PROCEDURE dbo.Currecny_journal_tafzili
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[remainDebtor] DECIMAL(38,2) NULL,
		[remainCreditor] DECIMAL(38,2) NULL,
		[description] VARCHAR(6) NULL,
		[debtor] DECIMAL(38,2) NULL,
		[creditor] DECIMAL(38,2) NULL,
		[radif] BIGINT NULL
	);
	-- The currency rows of the journal (CurrencyID > 1) in date order, valued in base currency,
	-- with the running balance split into its debtor or creditor side.
	WITH cur AS (
		SELECT
			ROW_NUMBER() OVER (ORDER BY d.AccountingDocument_DateDoc, d.AccountingDocument_Number, dd.AccountingDocDetail_Row, dd.AccountingDocDetail_ID) AS radif,
			ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) AS debtor,
			ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) AS creditor
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE dd.AccountingDocDetail_CurrencyID > 1 AND ISNULL(d.AccountingDocument_Recycle, 0) = 0
	), bal AS (
		SELECT radif, debtor, creditor, SUM(debtor - creditor) OVER (ORDER BY radif ROWS UNBOUNDED PRECEDING) AS remain
		FROM cur
	)
	INSERT INTO @Result ([remainDebtor], [remainCreditor], [description], [debtor], [creditor], [radif])
	SELECT
		CASE WHEN remain > 0 THEN remain ELSE 0 END,
		CASE WHEN remain < 0 THEN -remain ELSE 0 END,
		CASE WHEN remain > 0 THEN 'Debtor' WHEN remain < 0 THEN 'Credit' ELSE 'Zero' END,
		debtor, creditor, radif
	FROM bal;
	SELECT [remainDebtor], [remainCreditor], [description], [debtor], [creditor], [radif] FROM @Result ORDER BY [radif];
END
GO

-- Title of an account's level: the account whose code is the first @Digits digits of @Coding
-- (1 group, 3 kol, 5 moein, 10 tafzili 1, 14 tafzili 2), as csDetailPrintInvoice finds it.
CREATE FUNCTION dbo.CodingLevelTitle(@Coding BIGINT, @Digits INT)
RETURNS NVARCHAR(MAX)
AS
BEGIN
	RETURN (SELECT TOP 1 c.Coding_Title FROM dbo.Coding c
		WHERE LEN(CAST(@Coding AS VARCHAR(20))) >= @Digits
			AND c.Coding_Coding = CAST(LEFT(CAST(@Coding AS VARCHAR(20)), @Digits) AS BIGINT)
			AND ISNULL(c.Coding_Recycle, 0) = 0);
END
GO

-- The journal lines ucJournal filters (document user, dates, times, numbers, refer, account
-- code and its sub-accounts, person, float code, description), numbered in journal order with
-- the running balance; with @myIsTajmie the lines of one document on one account are summed.
CREATE FUNCTION dbo.AccountingDocumentHeaderRows(@myUsers INT, @myFromDate DATETIME, @myToDate DATETIME,
	@myCustomer_ID INT, @myCoding BIGINT, @myFromNumber DECIMAL(18,0), @myToNumber DECIMAL(18,0), @myFromtime TIME,
	@myToTime TIME, @myReferID INT, @myFloatID INT, @myIsTajmie BIT, @myDescriptionAll NVARCHAR(450))
RETURNS TABLE
AS
RETURN
	WITH lines AS (
		SELECT
			d.AccountingDocument_ID, d.AccountingDocument_DateDoc, d.AccountingDocument_DateSet, d.AccountingDocument_ReferID,
			d.AccountingDocument_IDCode, d.AccountingDocument_Number, d.AccountingDocument_BillNumber, d.AccountingDocument_Description,
			dd.AccountingDocDetail_Coding, dd.AccountingDocDetail_floatCodeID, dd.AccountingDocDetail_Customer_ID, dd.AccountingDocDetail_CurrencyID,
			MIN(dd.AccountingDocDetail_Row) AS FirstRow,
			MIN(dd.AccountingDocDetail_Description) AS AccountingDocDetail_Description,
			MAX(dd.AccountingDocDetail_CurrencyPrice) AS AccountingDocDetail_CurrencyPrice,
			SUM(dd.AccountingDocDetail_DebtorAmount) AS AccountingDocDetail_DebtorAmount,
			SUM(dd.AccountingDocDetail_CreditorAmount) AS AccountingDocDetail_CreditorAmount,
			SUM(ISNULL(dd.AccountingDocDetail_DebtorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END) AS DebtorAmount,
			SUM(ISNULL(dd.AccountingDocDetail_CreditorAmount, 0) * CASE WHEN dd.AccountingDocDetail_CurrencyID > 1 THEN ISNULL(dd.AccountingDocDetail_CurrencyPrice, 1) ELSE 1 END) AS CreditorAmount
		FROM dbo.AccountingDocDetail dd
		INNER JOIN dbo.AccountingDocument d ON d.AccountingDocument_ID = dd.AccountingDocDetail_AccDocumentID
		WHERE ISNULL(d.AccountingDocument_Recycle, 0) = 0
			AND (@myUsers IS NULL OR d.AccountingDocument_USID = @myUsers)
			AND (@myFromDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) >= CAST(@myFromDate AS DATE))
			AND (@myToDate IS NULL OR CAST(d.AccountingDocument_DateDoc AS DATE) <= CAST(@myToDate AS DATE))
			AND (@myFromtime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) >= @myFromtime)
			AND (@myToTime IS NULL OR CAST(d.AccountingDocument_DateSet AS TIME) <= @myToTime)
			AND (@myFromNumber IS NULL OR d.AccountingDocument_Number >= @myFromNumber)
			AND (@myToNumber IS NULL OR d.AccountingDocument_Number <= @myToNumber)
			AND (@myReferID IS NULL OR d.AccountingDocument_ReferID = @myReferID)
			AND (@myCustomer_ID IS NULL OR dd.AccountingDocDetail_Customer_ID = @myCustomer_ID)
			AND (@myCoding IS NULL OR CAST(dd.AccountingDocDetail_Coding AS VARCHAR(20)) LIKE CAST(@myCoding AS VARCHAR(20)) + '%')
			AND (@myFloatID IS NULL OR dd.AccountingDocDetail_floatCodeID = @myFloatID)
			AND (ISNULL(@myDescriptionAll, '') = '' OR dd.AccountingDocDetail_Description LIKE '%' + @myDescriptionAll + '%'
				OR d.AccountingDocument_Description LIKE '%' + @myDescriptionAll + '%')
		GROUP BY d.AccountingDocument_ID, d.AccountingDocument_DateDoc, d.AccountingDocument_DateSet, d.AccountingDocument_ReferID,
			d.AccountingDocument_IDCode, d.AccountingDocument_Number, d.AccountingDocument_BillNumber, d.AccountingDocument_Description,
			dd.AccountingDocDetail_Coding, dd.AccountingDocDetail_floatCodeID, dd.AccountingDocDetail_Customer_ID, dd.AccountingDocDetail_CurrencyID,
			CASE WHEN @myIsTajmie = 1 THEN 0 ELSE dd.AccountingDocDetail_ID END
	)
	SELECT l.*,
		ROW_NUMBER() OVER (ORDER BY l.AccountingDocument_DateDoc, l.AccountingDocument_Number, l.AccountingDocument_ID, l.FirstRow) AS RowNum,
		SUM(l.DebtorAmount - l.CreditorAmount) OVER (ORDER BY l.AccountingDocument_DateDoc, l.AccountingDocument_Number, l.AccountingDocument_ID, l.FirstRow
			ROWS UNBOUNDED PRECEDING) AS RemainRunningTotal
	FROM lines l;
GO

CREATE PROCEDURE dbo.sp_AccountingDocumentHeader
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATE,
	@myToDate DATE,
	@myCustomer_ID INT,
	@myCoding BIGINT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT,
	@myIsTajmieDocumentRepeatCoding BIT,
	@myDescriptionAll NVARCHAR(450),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[RemainRunningTotal] MONEY NULL,
		[RowNum] BIGINT NULL,
		[AccountingDocument_DateDoc] DATETIME NULL,
		[DebtorAmount] MONEY NULL,
		[CreditorAmount] MONEY NULL,
		[AccountingDocDetail_CreditorAmount] MONEY NULL,
		[AccountingDocDetail_DebtorAmount] MONEY NULL,
		[AccountingDocument_DateSet] DATETIME NULL,
		[longdescription] NVARCHAR(MAX) NULL,
		[AccountingDocument_ReferID] INT NULL,
		[AccountingDocDetail_AccDocumentID] INT NOT NULL,
		[AccountingDocument_IDCode] MONEY NULL,
		[AccountingDocDetail_CurrencyPrice] MONEY NULL,
		[AccountingDocDetail_Description] NVARCHAR(MAX) NULL,
		[AccountingDocument_Number] INT NULL,
		[AccountingDocument_BillNumber] MONEY NULL,
		[Coding_Coding] BIGINT NULL,
		[Coding_Title] NVARCHAR(MAX) NULL,
		[floatCode_Title] NVARCHAR(MAX) NULL,
		[tafzil2] NVARCHAR(MAX) NULL,
		[tafzil1] NVARCHAR(MAX) NULL,
		[Moin] NVARCHAR(MAX) NULL,
		[kol] NVARCHAR(MAX) NULL,
		[GroupAll] NVARCHAR(MAX) NULL,
		[Customer_Name] NVARCHAR(MAX) NULL,
		[Customer_family] NVARCHAR(MAX) NULL,
		[Customer_CustomerCode] BIGINT NULL,
		[Customer_ID] INT NULL,
		[AccountingDocument_ID] INT NOT NULL,
		[typeOperation] NVARCHAR(20) NULL,
		[CurrencyUnitTitle] NVARCHAR(MAX) NULL,
		[CurrencyPrice] MONEY NULL
	);
	-- @myStartRow is the pager's page index (from 1), @myPageSize its rows a page.
	INSERT INTO @Result ([RemainRunningTotal], [RowNum], [AccountingDocument_DateDoc], [DebtorAmount], [CreditorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_DebtorAmount], [AccountingDocument_DateSet], [longdescription], [AccountingDocument_ReferID], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocDetail_CurrencyPrice], [AccountingDocDetail_Description], [AccountingDocument_Number], [AccountingDocument_BillNumber], [Coding_Coding], [Coding_Title], [floatCode_Title], [tafzil2], [tafzil1], [Moin], [kol], [GroupAll], [Customer_Name], [Customer_family], [Customer_CustomerCode], [Customer_ID], [AccountingDocument_ID], [typeOperation], [CurrencyUnitTitle], [CurrencyPrice])
	SELECT h.RemainRunningTotal, h.RowNum, h.AccountingDocument_DateDoc, h.DebtorAmount, h.CreditorAmount, h.AccountingDocDetail_CreditorAmount,
		h.AccountingDocDetail_DebtorAmount, h.AccountingDocument_DateSet, h.AccountingDocument_Description, h.AccountingDocument_ReferID,
		h.AccountingDocument_ID, h.AccountingDocument_IDCode, h.AccountingDocDetail_CurrencyPrice, h.AccountingDocDetail_Description,
		h.AccountingDocument_Number, h.AccountingDocument_BillNumber, h.AccountingDocDetail_Coding, c.Coding_Title, f.floatCode_Title,
		dbo.CodingLevelTitle(h.AccountingDocDetail_Coding, 14), dbo.CodingLevelTitle(h.AccountingDocDetail_Coding, 10),
		dbo.CodingLevelTitle(h.AccountingDocDetail_Coding, 5), dbo.CodingLevelTitle(h.AccountingDocDetail_Coding, 3),
		dbo.CodingLevelTitle(h.AccountingDocDetail_Coding, 1),
		cu.Customer_Name, cu.Customer_family, cu.Customer_CustomerCode, cu.Customer_ID, h.AccountingDocument_ID,
		LEFT(r.Refer_Name, 20),
		u.CurrencyUnit_Title, h.AccountingDocDetail_CurrencyPrice
	FROM dbo.AccountingDocumentHeaderRows(@myUsers, @myFromDate, @myToDate, @myCustomer_ID, @myCoding, @myFromNumber, @myToNumber,
		@myFromtime, @myToTime, @myReferID, @myFloatID, @myIsTajmieDocumentRepeatCoding, @myDescriptionAll) h
	LEFT JOIN dbo.Coding c ON c.Coding_Coding = h.AccountingDocDetail_Coding AND ISNULL(c.Coding_Recycle, 0) = 0
	LEFT JOIN dbo.floatCode f ON f.ID = h.AccountingDocDetail_floatCodeID
	LEFT JOIN dbo.Customer cu ON cu.Customer_ID = h.AccountingDocDetail_Customer_ID
	LEFT JOIN dbo.Refer r ON r.Refer_ID = h.AccountingDocument_ReferID
	LEFT JOIN dbo.CurrencyUnit u ON u.CurrencyUnit_ID = h.AccountingDocDetail_CurrencyID
	WHERE ISNULL(@myPageSize, 0) <= 0
		OR h.RowNum BETWEEN (ISNULL(@myStartRow, 1) - 1) * @myPageSize + 1 AND ISNULL(@myStartRow, 1) * @myPageSize;
	SELECT [RemainRunningTotal], [RowNum], [AccountingDocument_DateDoc], [DebtorAmount], [CreditorAmount], [AccountingDocDetail_CreditorAmount], [AccountingDocDetail_DebtorAmount], [AccountingDocument_DateSet], [longdescription], [AccountingDocument_ReferID], [AccountingDocDetail_AccDocumentID], [AccountingDocument_IDCode], [AccountingDocDetail_CurrencyPrice], [AccountingDocDetail_Description], [AccountingDocument_Number], [AccountingDocument_BillNumber], [Coding_Coding], [Coding_Title], [floatCode_Title], [tafzil2], [tafzil1], [Moin], [kol], [GroupAll], [Customer_Name], [Customer_family], [Customer_CustomerCode], [Customer_ID], [AccountingDocument_ID], [typeOperation], [CurrencyUnitTitle], [CurrencyPrice] FROM @Result ORDER BY [RowNum];
END
GO

-- The totals of sp_AccountingDocumentHeader's lines over every page (same filters).
CREATE PROCEDURE dbo.sp_AccountingDocumentHeaderCount
	@myUSID INT,
	@myUsers INT,
	@myFromDate DATETIME,
	@myToDate DATETIME,
	@myCoding BIGINT,
	@myCustomer_ID INT,
	@myFromNumber DECIMAL(18,0),
	@myToNumber DECIMAL(18,0),
	@myFromtime TIME,
	@myToTime TIME,
	@myReferID INT,
	@myFloatID INT,
	@myIsTajmieDocumentRepeatCoding BIT,
	@myDescriptionAll NVARCHAR(450),
	@myStartRow INT,
	@myPageSize INT
AS
BEGIN
	SET NOCOUNT ON;
	DECLARE @Result TABLE (
		[CountAllRow] INT NULL,
		[SumDebtorAmountAll] MONEY NULL,
		[SumCreditorAmountAll] MONEY NULL
	);
	INSERT INTO @Result ([CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll])
	SELECT COUNT(*), ISNULL(SUM(h.DebtorAmount), 0), ISNULL(SUM(h.CreditorAmount), 0)
	FROM dbo.AccountingDocumentHeaderRows(@myUsers, @myFromDate, @myToDate, @myCustomer_ID, @myCoding, @myFromNumber, @myToNumber,
		@myFromtime, @myToTime, @myReferID, @myFloatID, @myIsTajmieDocumentRepeatCoding, @myDescriptionAll) h;
	SELECT [CountAllRow], [SumDebtorAmountAll], [SumCreditorAmountAll] FROM @Result;
END
GO

