// Shared script of the case screen's web panes. The program calls renderResults(json),
// renderFinances(json) and setPageFontSize(size) with the JSON of getResultsAsJson().
var dm = (function () {
    function esc(s) {
        return String(s === null || s === undefined ? "" : s)
            .replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/>/g, "&gt;");
    }
    function money(v) {
        if (v === null || v === undefined || v === "") return "";
        var n = Number(v);
        if (isNaN(n)) return esc(v);
        var s = Math.abs(n).toFixed(0).replace(/\B(?=(\d{3})+(?!\d))/g, ",");
        return n < 0 ? "(" + s + ")" : s;
    }
    function parse(json) {
        return typeof json === "string" ? JSON.parse(json) : json;
    }
    // Family support tactics (1-8) write the proposed block under "familysupport", guideline results under "guideline".
    function body(block) {
        return block.guideline || block.familysupport;
    }
    function names(block) {
        var p = block && body(block) && body(block).couple ? body(block).couple.partners : [];
        return [p[0] ? p[0].name : "Party 1", p[1] ? p[1].name : "Party 2"];
    }
    function payor(index, n) {
        if (index === null || index === undefined) return "";
        return n[index] || "";
    }
    function get(obj, path) {
        var parts = path.split(".");
        for (var i = 0; i < parts.length && obj !== null && obj !== undefined; i++) obj = obj[parts[i]];
        return obj;
    }
    function row(label, a, b, cls) {
        return "<tr" + (cls ? " class='" + cls + "'" : "") + "><th>" + esc(label) + "</th><td>" + a + "</td>" +
            (b === undefined ? "" : "<td>" + b + "</td>") + "</tr>";
    }
    function resultsTable(block, title) {
        var r = body(block).results, n = names(block);
        var h = "<h2>" + esc(title) + " (" + esc(r.period) + ", " + esc(block.taxyear) + ")</h2><table class='results'>";
        if (r.deductible !== undefined) {
            h += row("Deductible support", money(r.deductible), esc(payor(r.deductiblePayor, n)) + " pays");
            h += row("Non-deductible support", money(r.nondeductible), esc(payor(r.nondeductiblePayor, n)) + " pays");
        } else {
            h += row("Child support", money(r.childsupport), esc(payor(r.csPayor, n)) + " pays");
            h += row("Presumed child support", money(r.presumedsupport), esc(payor(r.presumedPayor, n)) + " pays");
            h += row("Add-ons", money(r.addons), esc(payor(r.addonPayor, n)));
            h += row("Spousal support (" + esc(r.ssmethod) + ")", money(r.spousalsupport), esc(payor(r.ssPayor, n)) + " pays");
        }
        h += row("Total support", money(r.total), esc(payor(r.totalPayor, n)) + " pays", "total");
        h += "</table>";
        if (r.allocation && r.allocation.length) {
            h += "<table class='results'><tr><th>Child</th><td>Child support</td><td>Add-ons</td></tr>";
            for (var i = 0; i < r.allocation.length; i++) {
                var a = r.allocation[i];
                h += row(a.name, money(a.childsupport), money(a.addons));
            }
            h += "</table>";
        }
        if (block.tactic !== undefined) {
            h += "<table class='results'>" + row("Tactic", esc(block.tactic)) +
                row("Combined net spendable income saved", money(r.combinedNsiSavings)) + "</table>";
        }
        return h;
    }
    function financesTable(block, title, only) {
        var n = names(block), parts = body(block).finances.partners;
        var cols = only === undefined ? [0, 1] : [only];
        var lines = [
            ["Net income (GNI)", "intResults.gni"],
            ["Guideline net income (CS)", "intResults.csGni"],
            ["Guideline net income (SS)", "intResults.ssGni"],
            ["Taxes", "taxDetails.totalTaxes"],
            ["Hardship deduction", "intResults.totalHardshipDeduction"],
            ["Support paid (+) / received (-)", "intResults.paymentCost"],
            ["Net spendable income", "intResults.nsi"],
            ["% of combined net spendable income", "intResults.percentOfCombinedNsi"],
            // The paycheck is one month's pay in either display period.
            ["Net wage paycheck/mo", "intResults.paycheck.netPay"],
            ["Federal withholding/mo", "intResults.paycheck.fedWithholding.withholding"],
            ["State withholding/mo", "intResults.paycheck.stateWithholding.withholding"],
            ["Social Security/mo", "intResults.paycheck.fica"],
            ["Medicare/mo", "intResults.paycheck.medicare"],
            ["CA SDI/mo", "intResults.paycheck.casdi"]
        ];
        var h = "<h2>" + esc(title) + " (" + esc(body(block).results.period) + ")</h2><table class='results'><tr><th></th>";
        for (var c = 0; c < cols.length; c++) h += "<td class='head'>" + esc(n[cols[c]]) + "</td>";
        h += "</tr>";
        for (var i = 0; i < lines.length; i++) {
            if (get(parts[0], lines[i][1]) === undefined && get(parts[1], lines[i][1]) === undefined) continue;
            h += "<tr><th>" + esc(lines[i][0]) + "</th>";
            for (var c2 = 0; c2 < cols.length; c2++) {
                var v = get(parts[cols[c2]], lines[i][1]);
                h += "<td>" + (lines[i][1].indexOf("percent") >= 0 ? esc(v) + (v === undefined ? "" : "%") : money(v)) + "</td>";
            }
            h += "</tr>";
        }
        return h + "</table>";
    }
    function show(html) {
        document.getElementById("_results").innerHTML = html;
    }
    return {
        renderResults: function (json) {
            var d = parse(json), h = resultsTable(d.guideline, "Guideline");
            if (d.optimized) h += resultsTable(d.optimized, "Proposed");
            show(h);
        },
        renderFinances: function (json, which, only) {
            var d = parse(json), block = which === "optimized" && d.optimized ? d.optimized : d.guideline;
            show(financesTable(block, which === "optimized" ? "Proposed cash flow" : "Guideline cash flow", only));
        },
        setPageFontSize: function (size) {
            document.body.style.fontSize = size;
        }
    };
})();

function setPageFontSize(size) { dm.setPageFontSize(size); }
