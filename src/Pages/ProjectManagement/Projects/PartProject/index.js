$(function () {
    var $table = $('#PartProjectTable');
    var createModal = new abp.ModalManager('/ProjectManagement/Projects/PartProject/CreateModal');
    var editModal = new abp.ModalManager('/ProjectManagement/Projects/PartProject/EditModal');
    var unitProjectId = null;

    function load() {
        $.get('/api/ics/project-management/projects/part-project', {
            sysNo: $('#SysNo').val(),
            unitProjectId: unitProjectId || undefined,
            name: $('#Filter_Name').val(),
            maxResultCount: 1000
        }, function (result) {
            $table.find('tbody').empty().append(result.items.map(function (item) {
                var $edit = $('<button type="button" class="btn btn-outline-primary btn-sm"></button>')
                    .text($table.data('editText'))
                    .on('click', function () { editModal.open({ id: item.id }); });
                return $('<tr></tr>').append($('<td></td>').append($edit), $table.find('th[data-field]').map(function () {
                    return $('<td></td>').text(item[$(this).data('field')] || '')[0];
                }).get());
            }));
        });
    }

    $(document).on('unitProjectSelected', function (e, unit) {
        unitProjectId = unit.id;
        load();
    });
    $('#FilterForm').on('submit', function (e) {
        e.preventDefault();
        load();
    });
    $('#NewPartProjectButton').on('click', function () {
        if (!unitProjectId) {
            alert($(this).data('pickFirstText'));
            return;
        }
        createModal.open({ unitProjectId: unitProjectId, sysNo: $('#SysNo').val() });
    });
    createModal.onResult(load);
    editModal.onResult(load);
    load();
});
